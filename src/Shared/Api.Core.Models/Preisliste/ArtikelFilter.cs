namespace Api.Core.Models.Preisliste;

/// <summary>
/// Base entry with Id, Name and Artikelnummer; ArtikelFilterExtended adds a Bezeichnung.
/// </summary>
public class ArtikelFilter
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Artikelnummer { get; set; }
}
