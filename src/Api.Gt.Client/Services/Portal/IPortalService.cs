/*
 * Declares an asynchronous read-only contract for customer-related portal data: Usysteme,
 * competitors, Usystem turnover and a web contact. Calls are keyed by customer number, by mandant
 * number or by request objects.
 */
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestResponse.Portal;
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Portal
{
    public interface IPortalService
    {
        Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr);
        /// <summary>
        /// This overload adds a mandant number to the customer number; the form above takes the
        /// customer number alone.
        /// </summary>
        Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr, int mand);
        Task<List<Mitbewerber>> LoadMitbewerberAsync(int mand);
        Task<List<UsystemUmsatzRestResponse>> LoadUsystemUmsatzFromKundeAsync(UsystemUmsatzRestRequest request);
        /// <summary>
        /// Competitor data and turnover take request objects rather than plain numbers.
        /// </summary>
        Task<List<KundenMitbewerber>> LoadMitbewerberDataAsync(MitbewerberRequest request);
        Task<WebContactItem> LoadWebContactAsync(int kdnr);

    }
}
