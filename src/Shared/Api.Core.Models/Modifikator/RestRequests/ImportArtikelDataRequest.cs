namespace Api.Core.Models.Modifikator.RestRequests;

/// <summary>
/// Same fields as CreateConfiArtikelRequest: Artikelnummer and Bezeichnung.
/// </summary>
public class ImportArtikelDataRequest
{
    public string Artikelnummer { get; set; }
    public string Bezeichnung { get; set; }
}
