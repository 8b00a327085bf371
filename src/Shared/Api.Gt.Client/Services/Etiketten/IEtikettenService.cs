/*
 * Contract for sending one label print request and getting back its response.
 */
using Api.Core.Models.RestRequests.Etiketten;

namespace Api.Gt.Client.Services.Etiketten
{
    public interface IEtikettenService
    {
        Task<EtikettenPrintResponse> CreateEtikettenAsync(EtikettenPrintRequest request);
    }
}
