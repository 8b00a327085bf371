/*
 * Declares an asynchronous contract that lists available Photokarten and reads or writes the
 * single ConfigPreisliste.
 */
using Api.Core.Models.Preisliste;
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Preisliste
{
    public interface IPreislistenService
    {
        Task<List<Photokarte>> GetAvailablePhotokartenAsync();

        Task<ConfigPreisliste> GetPreislisteConfigAsync();
        /// <summary>
        /// Saving reports only a bool.
        /// </summary>
        Task<bool> SavePreislisteConfigAsync(ConfigPreisliste request);
    }
}
