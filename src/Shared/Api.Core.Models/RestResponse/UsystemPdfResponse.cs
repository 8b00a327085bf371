/*
 * A FileName with raw Pdf bytes.
 */
namespace Api.Core.Models.RestResponse;

public class UsystemPdfResponse
{
    public string FileName { get; set; }
    public byte[] Pdf { get; set; }
}
