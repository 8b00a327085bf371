/*
 * Declares an asynchronous contract that returns the list of Artikelgruppen.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Artikelgruppen
{
    public interface IArtikelgruppenService
    {
        Task<List<Artikelgruppe>> LoadArtikelgruppenAsync();
    }
}
