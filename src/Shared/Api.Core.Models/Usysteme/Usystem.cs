/*
 * A Name with a Bezeichnung, both strings and null until assigned.
 */
namespace Api.Core.Models.Usysteme;

public class Usystem
{
    public string Name { get; set; }
    public string Bezeichnung { get; set; }
}
