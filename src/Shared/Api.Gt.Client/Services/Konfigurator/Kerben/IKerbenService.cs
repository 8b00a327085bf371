/*
 * Async contract for kerben: list a customer's kerben, load one by id, add one to a customer, save
 * one and delete one.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.Kerben
{
    public interface IKerbenService
    {
        Task<List<KonfiguratorKerbeDto>> LoadKerbenForKundeAsync(int kundeId);
        Task<KonfiguratorKerbeDto> LoadKerbeAsync(int kerbeId);
        Task<KonfiguratorKerbeDto> AddKerbeToKundeAsync(KonfiguratorKerbeDto kerbe, int kundeid);
        Task<bool> SaveKerbeAsync(KonfiguratorKerbeDto kerbe);
        /// <summary>
        /// Deleting needs both the customer id and the kerbe id.
        /// </summary>
        Task<bool> DeleteKerbeAsync(int kundeid, int kerbeId);
    }


}
