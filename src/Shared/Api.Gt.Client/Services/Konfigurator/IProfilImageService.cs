/*
 * Async contract to fetch the default profile image settings and to create an image from a
 * ProfilImageRequest.
 */
using Api.Core.Models.Ringprofil;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Core.Models.RestResponse.Ringprofil;

namespace Api.Gt.Client.Services
{
    public interface IProfilImageService
    {
        Task<ProfilImageCreateSettings> GetDefaultSettingsAsync();

        Task<ProfilImageResponse> CreateImageAsync(ProfilImageRequest request);

    }
}
