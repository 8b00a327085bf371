/*
 * An Artikelnummer and a BasisId with a decimal Preis.
 */
namespace Api.Core.Models.Stammdaten;

public class ArtikelPreisItem
{
    public string Artikelnummer { get; set; }
    public int BasisId { get; set; }
    public decimal Preis { get; set; }
}
