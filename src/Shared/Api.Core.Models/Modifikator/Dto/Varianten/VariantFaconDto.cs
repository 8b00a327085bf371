/*
 * Id and Bezeichnung with a decimal Preis, which keeps exact base-ten values.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantFaconDto
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
    public decimal Preis { get; set; }
}
