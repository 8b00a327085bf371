/*
 * Declares an asynchronous contract that returns a list of Feingehalt entries, with no filter
 * argument.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Feingehalt
{
    public interface IFeingehaltService
    {
        Task<List<Api.Core.Models.Stammdaten.Feingehalt>> LoadAllFeingehalteAsync();
    }
}
