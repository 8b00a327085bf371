/*
 * Request body that wraps a single Artikelnummer string.
 */
namespace Api.Core.Models.RestRequests.Stammaten;

public class KalkulationExistsRestRequest
{
    public string Artikelnummer { get; set; }
}
