/*
 * Declares one asynchronous call that turns a ring calculation request into a simple calculation
 * result, or null.
 */
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestResponse.Preisliste;
using System.Runtime;

namespace Api.Gt.Client.Services.Konfigurator.Calculation
{
    public interface ICalculationService
    {
        Task<SimpleCalculationResult?> CalculateKonfiRingAsync(V4KonfiRingCalculationRequest request);


    }

}
