/*
 * Declares the client contract for a customer's Profilformen: two list loads by customer id (one
 * full, one simple), a check whether a name already exists for a customer, save, create from a
 * request, and delete by Profilform id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;

namespace Api.Gt.Client.Services.Konfigurator.Profilformen
{
    public interface IProfilformService
    {
        Task<List<KonfiguratorProfilFormDto>> LoadProfilformenForKundeAsync(int kundeid);

        Task<List<KonfiguratorProfilFormDto>> LoadProfilformenSimpleForKundeAsync(int kundeid);

        Task<bool> CheckIfProfilformNameExistsAsync(int kundeid, string name);

        Task<bool> SaveProfilformAsync(KonfiguratorProfilFormDto profilForm);

        Task<KonfiguratorProfilFormDto> CreateProfilformAsync(KonfiguratorCreateProfilformRequest request);

        Task<bool> DeleteProfilformAsync(int profilformId);
    }
}
