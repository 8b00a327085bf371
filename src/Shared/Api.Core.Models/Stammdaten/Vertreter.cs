/*
 * A Vernr with a Name string, which is null until assigned.
 */
namespace Api.Core.Models.Stammdaten;

public class Vertreter
{
    public int Vernr { get; set; }
    public string Name { get; set; }
}
