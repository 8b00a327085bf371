/*
 * Batches several UsystemPreislistenDocumentRequest items in one Requests list.
 */
namespace Api.Core.Models.RestRequests;

public class MultiPhotokartenRequest
{
    public List<UsystemPreislistenDocumentRequest> Requests { get; set; }
}
