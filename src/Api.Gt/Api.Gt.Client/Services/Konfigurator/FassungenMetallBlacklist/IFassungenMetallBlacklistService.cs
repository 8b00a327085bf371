/*
 * Declares an asynchronous contract to list, add and remove metal blacklist entries of a Fassung:
 * adding takes a Fassung id and a metal id, removing takes an entry id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.FassungenMetallBlacklist
{
    public interface IFassungenMetallBlacklistService
    {
        Task<List<KonfiguratorFassungMetallBlacklistItemDto>> LoadFassungMetallBlacklistItemsAsync(int fassungId);
        Task<int> AddFassungMetallBlacklistItemsAsync(int fassungId, int metallId);
        Task<bool> RemoveFassungMetallBlacklistItemsAsync(int id);
    }
}
