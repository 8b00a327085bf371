/*
 * A pair of doubles, Breite and Zuschlag, both zero unless set.
 */
namespace Api.Core.Models.Stammdaten;

public class WeissgoldZuschlag
{
    public double Breite { get; set; }
    public double Zuschlag { get; set; }
}
