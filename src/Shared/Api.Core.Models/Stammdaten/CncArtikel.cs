/*
 * An Artikelnummer with a Programm string.
 */
namespace Api.Core.Models.Stammdaten;

public class CncArtikel
{
    public string Artikelnummer { get; set; }
    public string Programm { get; set; }
}
