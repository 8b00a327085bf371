/*
 * Declares an asynchronous read contract for Debitoren: one by customer number, all of them,
 * filtered by country id or Vertreter id, or with geo data.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Debitoren
{
    public interface IDebitorenService
    {
        Task<Debitor> LoadDebitorAsync(int kdnr);
        Task<List<Debitor>> LoadDebitorenAsync();
        Task<List<Debitor>> LoadDebitorenByCountryAsync(int countryId);
        Task<List<Debitor>> LoadDebitorenByVertreterAsync(int verId);
        Task<List<DebitorGeo>> LoadDebitorenWithGeoAsync();
    }
}
