/*
 * Async contract for a per-fassung blacklist of surfaces: load its entries, add an entry and
 * remove one.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using System.Runtime;

namespace Api.Gt.Client.Services.Konfigurator.FassungOberflaechenBlacklist
{
    public interface IFassungOberflaechenBlacklistService
    {
        Task<List<KonfiguratorOberflaecheBlacklistItemDto>> LoadBlacklistOberflaechenItemsAsync(int fassungId);
        Task<bool> AddOberflaechenToBlacklistAsync(int fassungId, int typ);
        /// <summary>
        /// Adding and removing both name an entry by the pair fassungId and typ rather than by an
        /// entry id.
        /// </summary>
        Task<bool> RemoveOberflaecheFromBlacklistAsync(int fassungId, int typ);

    }

}
