/*
 * Batches several UsystemPdfPreislisteRestRequest items in one Requests list.
 */
namespace Api.Core.Models.RestRequests;

public class MultiUsystemPdfRequest
{
    public List<UsystemPdfPreislisteRestRequest> Requests { get; set; }
}
