/*
 * Declares an asynchronous contract that returns a list of MetallFarbe items.
 */
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Farben
{
    public interface IFarbenService
    {
        Task<List<MetallFarbe>> LoadAllFarbenAsync();
    }
}
