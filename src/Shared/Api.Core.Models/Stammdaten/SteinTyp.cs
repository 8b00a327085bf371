/*
 * An Id with a Bezeichnung, unlike the Preisliste SteinTyp, which uses Type.
 */
namespace Api.Core.Models.Stammdaten;

public class SteinTyp
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
}
