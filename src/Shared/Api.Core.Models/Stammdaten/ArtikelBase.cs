/*
 * An Artikelnummer, an integer Agr and a Bezeichnung; Agr is also the key field of Artikelgruppe.
 */
namespace Api.Core.Models.Stammdaten;

public class ArtikelBase
{
    public string Artikelnummer { get; set; }
    public int Agr { get; set; }
    public string Bezeichnung { get; set; }
}
