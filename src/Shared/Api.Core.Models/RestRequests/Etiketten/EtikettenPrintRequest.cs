/*
 * Holds a list of Artikelnummern; the list starts as null, not as an empty list.
 */
namespace Api.Core.Models.RestRequests.Etiketten;

public class EtikettenPrintRequest
{
    public List<string> Artikelnummern { get; set; }
}
