/*
 * A FileName with raw Image bytes.
 */
namespace Api.Core.Models.RestResponse;

public class PhotokarteImageResponse
{
    public string FileName { get; set; }
    public byte[] Image { get; set; }
}
