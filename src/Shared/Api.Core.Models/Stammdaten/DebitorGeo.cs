/*
 * A Kdnr and a Name with double Latitude and Longitude.
 */
namespace Api.Core.Models.Stammdaten;

public class DebitorGeo
{
    public int Kdnr { get; set; }
    public string Name { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
