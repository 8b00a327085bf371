/*
 * Async contract to list a customer's memoires, add one to a customer, and delete one by its id
 * alone.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.Memoires
{
    public interface IMemoireService
    {
        Task<List<KonfiguratorMemoireDto>> LoadMemoiresForKundeAsync(int kundeid);
        Task<KonfiguratorMemoireDto> AddMemoireAsync(KonfiguratorMemoireDto memoire, int kundeid);
        Task<bool> DeleteMemoireAsync(int id);
    }
}
