/*
 * An Artikelnummer combined with a Legierung string.
 */
namespace Api.Core.Models.RestRequests.Stammaten;

public class KalkulationLegierungExistsRestRequest
{
    public string Artikelnummer { get; set; }
    public string Legierung { get; set; }
}
