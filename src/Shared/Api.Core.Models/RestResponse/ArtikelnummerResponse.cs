/*
 * Response that wraps a single Artikelnummer string.
 */
namespace Api.Core.Models.RestResponse;

public class ArtikelnummerResponse
{
    public string Artikelnummer { get; set; }
}
