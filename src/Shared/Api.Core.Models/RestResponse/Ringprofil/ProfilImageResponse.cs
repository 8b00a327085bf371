/*
 * Raw Image bytes only, with no file name.
 */
namespace Api.Core.Models.RestResponse.Ringprofil;

public class ProfilImageResponse
{
    public byte[] Image { get; set; }
}
