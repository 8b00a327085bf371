/*
 * Request body that wraps a single Artikelnummer string.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelRestRequest
{
    public string Artikelnummer { get; set; }
}
