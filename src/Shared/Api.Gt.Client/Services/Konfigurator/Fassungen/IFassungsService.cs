/*
 * Declares the client contract for a customer's Fassungen: load all by customer id, create from a
 * request, save one DTO, and delete by customer and Fassung id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;

namespace Api.Gt.Client.Services.Konfigurator.Fassungen
{
    public interface IFassungsService
    {
        Task<List<KonfiguratorFassungDto>> LoadFassungenForKundeAsync(int kundeid);
        Task<KonfiguratorFassungDto> AddFassungAsync(CreateKonfiguratorFassungRequest request);
        Task<bool> SaveFassungenAsync(KonfiguratorFassungDto fassung);
        Task<bool> DeleteFassungAsync(int kundeId, int fassungId);
    }
}
