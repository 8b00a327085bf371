/*
 * Pairs a BasisId with one Artikelnummer; ArtikelPreisRestRequest takes a list instead.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelPreisInfoRestRequest
{
    public int BasisId { get; set; }
    public string Artikelnummer { get; set; }
}
