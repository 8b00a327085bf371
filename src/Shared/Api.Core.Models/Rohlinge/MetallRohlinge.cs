/*
 * An Id and a Bezeichnung with a double Dichte.
 */
namespace Api.Core.Models.Rohlinge;

public class MetallRohlinge
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
    public double Dichte { get; set; }
}
