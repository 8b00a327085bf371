/*
 * A Kdnr and a Name with integer Landnr and Vernr, which share names with the keys of Land and
 * Vertreter.
 */
namespace Api.Core.Models.Stammdaten;

public class Debitor
{
    public int Kdnr { get; set; }
    public string Name { get; set; }
    public int Landnr { get; set; }
    public int Vernr { get; set; }
}
