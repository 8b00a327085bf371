/*
 * An Id and a Kdnr with a decimal Aufschlag.
 */
namespace Api.Core.Models.Rohlinge;

public class ConfigRohlinge
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public decimal Aufschlag { get; set; }
}
