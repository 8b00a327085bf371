/*
 * Calculation inputs: a KundeId, a MetallId and three doubles, Breite, Hoehe and Ringweite.
 * RohlingCalculationRequest has the same fields without KundeId.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class V4KonfiRingCalculationRequest
{
    public int KundeId { get; set; }
    public int MetallId { get; set; }
    public double Breite { get; set; }
    public double Hoehe { get; set; }
    public double Ringweite { get; set; }
}
