/*
 * Async contract for a customer's surfaces: list them, add one and get it back, save one, and
 * delete one by surface id and customer id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.Oberflaechen
{
    public interface IOberflaechenService
    {
        Task<List<KonfiguratorOberflaecheDto>> LoadOberflaechenForKundeAsync(int kundeId);
        Task<KonfiguratorOberflaecheDto> AddOberflaecheToKundeAsync(KonfiguratorOberflaecheDto oberflaeche, int kundeId);
        Task<bool> SaveOberflaecheAsync(KonfiguratorOberflaecheDto oberflaeche);
        Task<bool> DeleteOberflaecheAsync(int oberflaecheIdn, int kundeId);
    }
}
