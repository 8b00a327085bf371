/*
 * Same fields as UsystemPdfPreislisteRestRequest; MultiPhotokartenRequest batches these.
 */
namespace Api.Core.Models.RestRequests;

public class UsystemPreislistenDocumentRequest
{
    public string Usystem { get; set; }
    public int Kdnr { get; set; }
}
