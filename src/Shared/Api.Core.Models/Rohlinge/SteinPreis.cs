/*
 * An Id, an integer Typ, a double Carat and a decimal Preis.
 */
namespace Api.Core.Models.Rohlinge;

public class SteinPreis
{
    public int Id { get; set; }
    public int Typ { get; set; }
    public double Carat { get; set; }
    public decimal Preis { get; set; }
}
