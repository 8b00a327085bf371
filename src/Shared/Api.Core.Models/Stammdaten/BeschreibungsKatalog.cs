/*
 * Integer Bknr with a Beschreibung string.
 */
namespace Api.Core.Models.Stammdaten;

public class BeschreibungsKatalog
{
    public int Bknr { get; set; }
    public string Beschreibung { get; set; }
}
