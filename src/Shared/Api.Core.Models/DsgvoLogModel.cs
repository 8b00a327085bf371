/*
 * Holds a Kdnr together with Benutzer and Grund text values.
 */
namespace Api.Core.Models;

public class DsgvoLogModel
{
    public int Kdnr { get; set; }
    public string Benutzer { get; set; }
    public string Grund { get; set; }
}
