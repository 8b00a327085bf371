namespace Api.Core.Models.Modifikator.RestRequests;

/// <summary>
/// Request carrying an Artikelnummer and a Bezeichnung, both strings.
/// </summary>
public class CreateConfiArtikelRequest
{
    public string Artikelnummer { get; set; }
    public string Bezeichnung { get; set; }
}
