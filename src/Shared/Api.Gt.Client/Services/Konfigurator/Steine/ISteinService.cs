/*
 * Declares the client contract for Steine: load Steinformen by an id, load Steine through a
 * LoadSteinRequest, save, delete by Stein id, and add a Stein DTO to a customer, which returns a
 * KonfiguratorSteinDto.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;

namespace Api.Gt.Client.Services.Konfigurator.Steine
{
    public interface ISteinService
    {
        Task<List<KonfiguratorSteinformenResponse>> LoadSteinformenAsync(int id);
        Task<List<KonfiguratorSteinDto>> LoadSteineFromKundeTypAsync(LoadSteinRequest request);
        Task<bool> SaveSteinForKundeAsync(KonfiguratorSteinDto request);
        Task<bool> DeleteSTeinAsync(int steinId);
        Task<KonfiguratorSteinDto> AddSteinToKundeAsync(KonfiguratorSteinDto stein, int kundeId);

    }
}
