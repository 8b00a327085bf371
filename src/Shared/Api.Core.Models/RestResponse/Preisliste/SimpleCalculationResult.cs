/*
 * Single decimal Preis result, zero unless set.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class SimpleCalculationResult
{
    public decimal Preis { get; set; }
}
