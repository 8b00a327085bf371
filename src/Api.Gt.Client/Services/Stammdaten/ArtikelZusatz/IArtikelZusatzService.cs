/*
 * Declares an asynchronous contract that loads ArtikelZusatzText entries and saves them singly or
 * as a list, with plain Task results.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.ArtikelZusatz
{
    public interface IArtikelZusatzService
    {
        Task<List<ArtikelZusatzText>> LoadAllArtikelZusatzAsync();
        Task SaveArtikelZusatzAsync(ArtikelZusatzText zusatzText);
        Task SaveArtikelZusatzListAsync(List<ArtikelZusatzText> zusatzTexte);
    }
}
