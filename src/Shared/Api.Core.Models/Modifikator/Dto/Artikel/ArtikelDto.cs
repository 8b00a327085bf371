/*
 * Entry with Id, Artikelnummer, Bezeichnung and an Aktiv flag that is false unless set.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelDto
{
    public int Id { get; set; }
    public string Artikelnummer { get; set; }
    public string Bezeichnung { get; set; }
    public bool Aktiv { get; set; }
}
