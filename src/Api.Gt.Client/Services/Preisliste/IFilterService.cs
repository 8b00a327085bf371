/*
 * Declares an asynchronous contract for Preisliste filter lookups, a text search, and saving or
 * deleting article filters.
 */
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;

namespace Api.Gt.Client.Services.Preisliste
{
    public interface IFilterService
    {
        Task<List<ArtikelFilter>> GetArtikelFilterAsync();
        Task<List<LegierungFilter>> GetLegierungFilterAsync();
        Task<List<Gravurfilter>> GetGravurFilterAsync();
        Task<List<SonneMondMorgenResponse>> GetSonneMondMorgenAsync();
        /// <summary>
        /// The search returns extended filter objects for a free-text value.
        /// </summary>
        Task<List<ArtikelFilterExtended>> SearchForFilterAsync(string searchValue);
        /// <summary>
        /// Save hands back an ArtikelFilter, while delete takes an int id and returns a bool.
        /// </summary>
        Task<ArtikelFilter> SaveArtikelFilterAsync(ArtikelFilter artikelFilter);
        Task<bool> DeleteFilterAsync(int id);
    }
}
