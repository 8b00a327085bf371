/*
 * A Usystem name with a decimal Umsatz.
 */
namespace Api.Core.Models.RestResponse.Portal;

public class UsystemUmsatzRestResponse
{
    public string Usystem { get; set; }
    public decimal Umsatz { get; set; }
}
