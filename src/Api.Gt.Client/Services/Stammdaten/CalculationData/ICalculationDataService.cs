/*
 * Declares an asynchronous contract for Kalkulation existence checks and for the list of
 * Kalkulation article strings.
 */
using Api.Core.Models.RestRequests.Stammaten;

namespace Api.Gt.Client.Services.Stammdaten.CalculationData
{
    public interface ICalculationDataService
    {
        Task<bool> KalkulationExistAsync(KalkulationExistsRestRequest request);
        /// <summary>
        /// The overload is chosen by request type; this one takes the Legierung request.
        /// </summary>
        Task<bool> KalkulationExistAsync(KalkulationLegierungExistsRestRequest request);
        Task<List<string>> GetAllKalkulationArtikel();

    }
}
