/*
 * An Id with a decimal Preis.
 */
namespace Api.Core.Models.Rohlinge;

public class MetallBasis
{
    public int Id { get; set; }
    public decimal Preis { get; set; }
}
