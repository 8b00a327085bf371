/*
 * Creates and submits orders on the bestellung endpoints. A GET fetches a BestellungKonfigurator,
 * which can be posted to the plain route or to the vk route, each returning an OrderResponse. A
 * recreate call sends a ReCreateOrderRequest and reports only whether the status was 2xx. The
 * submit calls throw on a non-2xx status, while the recreate call does not.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Order;

public class OrderService : IOrderService
{
    private readonly ILogger<OrderService> _logger;
    private readonly HttpClient _client;

    public OrderService(ILogger<OrderService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("OrderService created.");
    }

    public async Task<BestellungKonfigurator> CreateOrderAsync()
    {
        // A non-success status throws from GetFromJsonAsync; no request body is sent.
        return await _client.GetFromJsonAsync<BestellungKonfigurator>("/api/v4/konfigurator/bestellung");
    }

    public async Task<OrderResponse> SetOrderAsync(BestellungKonfigurator order)
    {
        var jsonContent = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");

        // Body and reply handling match SetOrderVkAsync; only the route differs.
        var response = await _client.PostAsync("/api/v4/konfigurator/bestellung", jsonContent);

        response.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<OrderResponse> SetOrderVkAsync(BestellungKonfigurator order)
    {
        var jsonContent = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");

        // Posts to the vk sub-route; the reply is parsed as a bare OrderResponse with
        // JsonSettings.Options once the status check passes.
        var response = await _client.PostAsync("/api/v4/konfigurator/bestellung/vk", jsonContent);

        response.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<bool> ReSetOrderAsync(ReCreateOrderRequest request)
    {
        var jsonContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v4/konfigurator/bestellung/recreate", jsonContent);

        // The reply body is ignored, so a failed recreate shows up only as false, while transport
        // failures still throw.
        return response.IsSuccessStatusCode;
    }
}
