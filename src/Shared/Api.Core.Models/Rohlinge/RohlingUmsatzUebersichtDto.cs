/*
 * A Kdnr with a decimal Umsatz, like KonfiguratorUmsatzUebersichtDto.
 */
namespace Api.Core.Models.Rohlinge;

public class RohlingUmsatzUebersichtDto
{
    public int Kdnr { get; set; }
    public decimal Umsatz { get; set; }
}
