/*
 * Declares an asynchronous read contract for Stammdaten articles. It returns them as full lists,
 * by Artikelgruppe, as a JSON file response, by request or by search, along with CNC articles and
 * article numbers.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Artikel
{
    public interface IArtikelService
    {
        Task<List<ArtikelBase>> LoadAllArtikelAsync();
        Task<List<ArtikelBase>> LoadArtikelByArtikelgruppeAsync(int agr);
        Task<JsonFileRestResponse> LoadAllByJsonFileAsync();
        /// <summary>
        /// The single-article lookup takes an ArtikelRestRequest rather than a plain id.
        /// </summary>
        Task<ArtikelBase> LoadArtikelByIdAsync(ArtikelRestRequest request);
        Task<List<ArtikelBase>> SearchArtikelAsync(ArtikelSucheRestRequest request);
        Task<List<CncArtikel>> LoadAllCncArtikelAsync();
        /// <summary>
        /// The CNC lookup is by article number string.
        /// </summary>
        Task<CncArtikel> LoadCncArtikelAsync(string artikelnummer);
        Task<List<ArtikelnummerResponse>> LoadAllArtikelnummernAsync();
    }
}
