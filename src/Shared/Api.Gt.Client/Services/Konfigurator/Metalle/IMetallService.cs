/*
 * Async contract to list a customer's metals, load one by customer and metal id, and save changes.
 * It offers no add or delete.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using System.Runtime;

namespace Api.Gt.Client.Services.Konfigurator.Metalle
{
    public interface IMetallService
    {
        Task<List<KonfiguratorMetallDto>> LoadMetalleFromKundeAsync(int kundeid);

        Task<KonfiguratorMetallDto> LoadMetallAsync(int kundeId, int metallId);

        Task<bool> SaveMetallAsync(KonfiguratorMetallDto metall);

    }
}
