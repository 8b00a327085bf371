/*
 * A Usystem with an integer Jahr and a decimal Umsatz.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class UsystemUmsatzResponse
{
    public string Usystem { get; set; }
    public int Jahr { get; set; }
    public decimal Umsatz { get; set; }
}
