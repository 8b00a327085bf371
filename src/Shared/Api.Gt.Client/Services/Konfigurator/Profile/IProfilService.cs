/*
 * Async contract for profiles grouped under a profilform: list them, save one, create one from a
 * request, delete one, and mark one as the default.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;

namespace Api.Gt.Client.Services.Konfigurator.Profile
{
    public interface IProfilService
    {
        Task<List<KonfiguratorProfilDto>> LoadProfileForProfilformAsync(int profilformid);

        Task<bool> SaveProfileAsync(KonfiguratorProfilDto profil);

        Task<KonfiguratorProfilDto> CreateProfileAsync(KonfiguratorCreateProfilRequest request);

        Task<bool> DeleteProfileAsync(int profilId);

        Task<bool> SetDefautProfileAsync(int profilId);
    }
}
