namespace Api.Core.Models.Modifikator.RestRequests;

/// <summary>
/// Request body that wraps one Artikelnummer, the same as CheckArtikelRequest.
/// </summary>
public class LoadArtikelFromArtnrRequest
{
    public string Artikelnummer { get; set; }
}
