/*
 * A BasisId with a list of Artikelnummern; the list is null unless assigned.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelPreisRestRequest
{
    public int BasisId { get; set; }
    public List<string> Artikelnummern { get; set; }
}
