/*
 * Carries raw bytes in Pdf, which is null until assigned.
 */
namespace Api.Core.Models.RestRequests.Etiketten;

public class EtikettenPrintResponse
{
    public byte[] Pdf { get; set; }
}
