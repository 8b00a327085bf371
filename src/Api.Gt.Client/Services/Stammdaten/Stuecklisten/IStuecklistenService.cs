/*
 * Declares an asynchronous contract that loads a Stueckliste from a StuecklistenRequest, or all
 * parts with no filter.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Stuecklisten
{
    public interface IStuecklistenService
    {
        Task<List<StuecklistenTeil>> LoadStuecklisteAsync(StuecklistenRequest request);
        Task<List<StuecklistenTeil>> LoadStuecklistenAsync();
    }
}
