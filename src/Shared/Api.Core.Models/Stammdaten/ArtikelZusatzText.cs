/*
 * An Id, an Artikelnummer and a Text string.
 */
namespace Api.Core.Models.Stammdaten;

public class ArtikelZusatzText
{
    public int Id { get; set; }
    public string Artikelnummer { get; set; }
    public string Text { get; set; }
}
