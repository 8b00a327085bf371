/*
 * Declares an asynchronous contract that loads the country list or one country by number.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Laender
{
    public interface ILaenderService
    {
        Task<List<Land>> LoadLaenderAsync();
        Task<Land> LoadLandAsync(int landnr);
    }
}
