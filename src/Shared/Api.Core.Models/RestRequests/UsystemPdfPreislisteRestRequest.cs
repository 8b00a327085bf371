/*
 * A Usystem string with a Kdnr; MultiUsystemPdfRequest batches these.
 */
namespace Api.Core.Models.RestRequests;

public class UsystemPdfPreislisteRestRequest
{
    public string Usystem { get; set; }
    public int Kdnr { get; set; }
}
