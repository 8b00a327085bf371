/*
 * A Usystem string with an Artikelnummer.
 */
namespace Api.Core.Models.Usysteme;

public class UsystemData
{
    public string Usystem { get; set; }
    public string Artikelnummer { get; set; }
}
