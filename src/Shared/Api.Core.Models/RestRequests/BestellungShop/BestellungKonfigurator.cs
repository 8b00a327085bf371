/*
 * Pairs a Kdnr with a Bemerkung string, which is null until assigned.
 */
namespace Api.Core.Models.RestRequests.BestellungShop;

public class BestellungKonfigurator
{
    public int Kdnr { get; set; }
    public string Bemerkung { get; set; }
}
