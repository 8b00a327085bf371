/*
 * A Kdnr with a Bemerkung string, which is null until assigned.
 */
namespace Api.Core.Models.Stammdaten;

public class DebitorConfig
{
    public int Kdnr { get; set; }
    public string Bemerkung { get; set; }
}
