/*
 * Single double Gewicht result, zero unless set.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class CalculationResultGewicht
{
    public double Gewicht { get; set; }
}
