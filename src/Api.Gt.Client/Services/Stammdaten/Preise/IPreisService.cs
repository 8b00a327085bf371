/*
 * Declares an asynchronous contract for article prices grouped by a basis id, along with the
 * current basis and the list of basis ids.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Preise
{
    public interface IPreisService
    {
        Task<List<ArtikelPreisItem>> LoadAllPreiseAsync(int basisid);
        /// <summary>
        /// This file variant returns a JsonFileRestResponse instead of the price list itself.
        /// </summary>
        Task<JsonFileRestResponse> LoadAllPreiseByFileAsync(int basisd);
        Task<List<ArtikelPreisItem>> LoadPreiseAsync(ArtikelPreisRestRequest request);
        Task<List<ArtikelPreisItem>> LoadArtikelPreisinfoAsync(ArtikelPreisInfoRestRequest request);
        Task<List<ArtikelPreisItem>> LoadPaarpreiseAsync(PaarpreisRestRequest request);
        /// <summary>
        /// The current basis comes back as a single int, and all basis ids come back as a List of
        /// int.
        /// </summary>
        Task<int> LoadCurrentBasisAsync();
        Task<List<int>> LoadAllBasisAsync();
    }
}
