/*
 * A FileName with raw Pdf bytes, the same shape as UsystemPdfResponse.
 */
namespace Api.Core.Models.RestResponse;

public class PhotokartenPdfResponse
{
    public string FileName { get; set; }
    public byte[] Pdf { get; set; }
}
