/*
 * A Farbnr with a Bezeichnung; FarbZuschlag uses the same Farbnr field.
 */
namespace Api.Core.Models.Stammdaten;

public class MetallFarbe
{
    public int Farbnr { get; set; }
    public string Bezeichnung { get; set; }
}
