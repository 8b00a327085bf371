/*
 * Declares a contract for the Profilform blacklist of an Oberflaeche: load entries by Oberflaeche
 * id, add an entry for an Oberflaeche and Profilform pair that returns an int, and remove an entry
 * by blacklist id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.OberflaecheProfilformBlacklist
{
    public interface IOberflaecheProfilformBlacklistService
    {
        Task<List<KonfiguratorOberflaecheProfilBlacklistItemDto>> LoadOberflaecheProfilformBlacklistForKundeAsync(int oberflaecheId);
        Task<int> AddOberflaecheProfilformBlacklistItemsAsync(int oberflaecheId, int profilformId);
        Task<bool> RemoveOberflaecheProfilformBlacklistItemAsync(int blacklistId);
    }
}
