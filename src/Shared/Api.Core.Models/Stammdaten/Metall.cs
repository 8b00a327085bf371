/*
 * An Id with a Bezeichnung string.
 */
namespace Api.Core.Models.Stammdaten;

public class Metall
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
}
