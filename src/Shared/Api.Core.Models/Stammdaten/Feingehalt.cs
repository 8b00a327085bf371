/*
 * An Id with its Bezeichnung string.
 */
namespace Api.Core.Models.Stammdaten;

public class Feingehalt
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
}
