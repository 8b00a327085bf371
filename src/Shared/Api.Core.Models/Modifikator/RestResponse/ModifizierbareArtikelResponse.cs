namespace Api.Core.Models.Modifikator.RestResponse;

/// <summary>
/// Response with an Id, an Artikelnummer and an Aktiv flag, but no Bezeichnung.
/// </summary>
public class ModifizierbareArtikelResponse
{
    public int Id { get; set; }
    public string Artikelnummer { get; set; }
    public bool Aktiv { get; set; }
}
