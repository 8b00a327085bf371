namespace Api.Core.Models.Preisliste;

/// <summary>
/// Integer Type with a double Carat and a decimal Preis; it has no Id, unlike SteinPreis.
/// </summary>
public class Stein
{
    public int Type { get; set; }
    public double Carat { get; set; }
    public decimal Preis { get; set; }
}
