/*
 * Declares an asynchronous contract that loads customer turnover for one customer number or as a
 * full list.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Kundenumsatz
{
    public interface IKundenUmsatzService
    {
        Task<KundenUmsatz> LoadUmsatzAsync(int kdnr);
        Task<List<KundenUmsatz>> LoadAllAsync();
    }
}
