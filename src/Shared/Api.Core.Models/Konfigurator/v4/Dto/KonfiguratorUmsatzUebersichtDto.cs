/*
 * Pairs a Kdnr with a decimal Umsatz; decimal keeps exact base-ten values.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorUmsatzUebersichtDto
{
    public int Kdnr { get; set; }
    public decimal Umsatz { get; set; }
}
