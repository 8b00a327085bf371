/*
 * A Kdnr with a decimal Umsatz, zero unless set.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenUmsatz
{
    public int Kdnr { get; set; }
    public decimal Umsatz { get; set; }
}
