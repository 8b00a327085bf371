/*
 * A Farbnr with double Breite and Zuschlag; WeissgoldZuschlag has the same pair without Farbnr.
 */
namespace Api.Core.Models.Stammdaten;

public class FarbZuschlag
{
    public int Farbnr { get; set; }
    public double Breite { get; set; }
    public double Zuschlag { get; set; }
}
