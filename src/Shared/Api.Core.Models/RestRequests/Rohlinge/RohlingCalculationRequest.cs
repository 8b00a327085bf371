/*
 * A MetallId with doubles Breite, Hoehe and Ringweite: V4KonfiRingCalculationRequest without
 * KundeId.
 */
namespace Api.Core.Models.RestRequests.Rohlinge;

public class RohlingCalculationRequest
{
    public int MetallId { get; set; }
    public double Breite { get; set; }
    public double Hoehe { get; set; }
    public double Ringweite { get; set; }
}
