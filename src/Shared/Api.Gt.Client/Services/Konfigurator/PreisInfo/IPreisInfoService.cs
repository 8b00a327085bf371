/*
 * Async contract to load a customer's price info, which may come back null, and to save it.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.PreisInfo
{
    public interface IPreisInfoService
    {
        Task<KonfiguratorPreisInfoDto?> LoadPreisInforForKundeAsync(int kundeId);
        Task<bool> SavePreisInfoAsync(KonfiguratorPreisInfoDto preisInfo);


    }
}
