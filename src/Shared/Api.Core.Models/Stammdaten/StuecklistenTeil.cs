/*
 * An Artikelnummer, a Teil string and an integer Menge.
 */
namespace Api.Core.Models.Stammdaten;

public class StuecklistenTeil
{
    public string Artikelnummer { get; set; }
    public string Teil { get; set; }
    public int Menge { get; set; }
}
