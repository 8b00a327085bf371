/*
 * Declares an asynchronous contract that loads one BeschreibungsKatalog by its int bknr.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Artikelbeschreibung
{
    public interface IArtikelBeschreibungService
    {
        Task<BeschreibungsKatalog> LoadBeschreibungByIdAsync(int bknr);
    }
}
