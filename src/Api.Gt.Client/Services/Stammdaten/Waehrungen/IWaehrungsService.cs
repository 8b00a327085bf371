/*
 * Declares an asynchronous contract that loads all currencies or one by its int number.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Waehrungen
{
    public interface IWaehrungsService
    {
        Task<List<Waehrung>> LoadWaehrungenAsync();
        Task<Waehrung> LoadWaehrungAsync(int waenr);
    }
}
