/*
 * Inherits Id, Name and Artikelnummer from ArtikelFilter and adds a Bezeichnung.
 */
using Api.Core.Models.Preisliste;

namespace Api.Core.Models.RestResponse.Preisliste;

public class ArtikelFilterExtended : ArtikelFilter
{
    public string Bezeichnung { get; set; }
}
