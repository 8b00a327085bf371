/*
 * A Usystem, a Kdnr and a decimal Umsatz, with Kdnr in place of Jahr.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class UsystemUmsatzResponseDetail
{
    public string Usystem { get; set; }
    public int Kdnr { get; set; }
    public decimal Umsatz { get; set; }
}
