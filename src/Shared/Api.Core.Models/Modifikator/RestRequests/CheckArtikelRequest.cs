/*
 * Request body that wraps a single Artikelnummer string.
 */
namespace Api.Core.Models.Modifikator.RestRequests;

public class CheckArtikelRequest
{
    public string Artikelnummer { get; set; }
}
