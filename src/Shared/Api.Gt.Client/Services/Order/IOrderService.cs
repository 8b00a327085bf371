/*
 * Async contract to create a BestellungKonfigurator and submit it through either of two calls that
 * return an OrderResponse. It can also reset an order from a ReCreateOrderRequest.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse;

namespace Api.Gt.Client.Services.Konfigurator.Order
{
    public interface IOrderService
    {
        Task<BestellungKonfigurator> CreateOrderAsync();

        Task<OrderResponse> SetOrderAsync(BestellungKonfigurator order);

        Task<OrderResponse> SetOrderVkAsync(BestellungKonfigurator order);

        Task<bool> ReSetOrderAsync(ReCreateOrderRequest request);

    }
}
