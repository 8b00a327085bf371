/*
 * Async contract that creates a BestellungKonfigurator offer and submits one, returning an
 * OrderResponse.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;

namespace Api.Gt.Client.Services.Konfigurator.Offer
{
    public interface IOfferService
    {
        /// <summary>
        /// Takes no arguments, so the implementation decides what the new offer contains.
        /// </summary>
        Task<BestellungKonfigurator> CreateOfferAsync();

        Task<OrderResponse> SetOfferAsync(BestellungKonfigurator order);
    }


}
