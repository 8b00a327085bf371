/*
 * Declares the client contract for configurator customers: fetch one by id in a plain or complete
 * form, list all as response objects, save a complete customer, create one from a request, and
 * delete by kdnr.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;

namespace Api.Gt.Client.Services.Konfigurator.Kunden
{
    public interface IKundenService
    {
        Task<KonfiguratorKundeDto> GetKundeAsync(int kundenId);

        Task<KonfiguratorKundeDto> GetKundeCompleteAsync(int kundenId);

        Task<List<KonfiguratorKundeResponse>> LoadAllKundenAsync();



        Task<KonfiguratorKundeDto> SaveKundeCompleteAsync(KonfiguratorKundeSaveRequest kunde);

        Task<KonfiguratorKundeDto> CreateKundeAsync(KonfiguratorCreateKundeRequest request);

        Task<bool> DeleteKundeAsync(int kdnr);

    }
}
