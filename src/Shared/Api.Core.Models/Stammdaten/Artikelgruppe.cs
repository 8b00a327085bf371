/*
 * Integer Agr with its Bezeichnung string.
 */
namespace Api.Core.Models.Stammdaten;

public class Artikelgruppe
{
    public int Agr { get; set; }
    public string Bezeichnung { get; set; }
}
