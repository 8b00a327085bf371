/*
 * A BasisId with two Artikelnummer strings, one for Dame and one for Herr.
 */
namespace Api.Core.Models.RestRequests;

public class PaarpreisRestRequest
{
    public int BasisId { get; set; }
    public string ArtikelnummerDame { get; set; }
    public string ArtikelnummerHerr { get; set; }
}
