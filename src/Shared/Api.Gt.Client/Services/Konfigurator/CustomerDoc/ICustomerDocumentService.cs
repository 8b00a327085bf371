/*
 * Declares the contract for storing a configurator order against a customer document id and
 * returning the server's order response.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;

namespace Api.Gt.Client.Services.Konfigurator.CustomerDoc
{
    public interface ICustomerDocumentService
    {
        Task<OrderResponse> SetCustomerDocAsync(BestellungKonfigurator order, string docId);
    }


}
