/*
 * Fetches and submits offers on the angebot route, where the verb alone decides the action. GET
 * returns a BestellungKonfigurator, and POSTing one back yields an OrderResponse. A non-2xx status
 * throws in both calls.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Offer;

public class OfferService : IOfferService
{
    private readonly ILogger<OfferService> _logger;
    private readonly HttpClient _client;

    #region Constructor

    public OfferService(ILogger<OfferService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("OfferService created.");
    }

    #endregion

    #region Methods

    public async Task<Core.Models.RestRequests.BestellungShop.BestellungKonfigurator> CreateOfferAsync()
    {
        // Nothing is sent; the offer object comes from the server, and a non-success status throws
        // from GetFromJsonAsync.
        return await _client.GetFromJsonAsync<Core.Models.RestRequests.BestellungShop.BestellungKonfigurator>("/api/v4/konfigurator/angebot");
    }

    public async Task<OrderResponse> SetOfferAsync(Core.Models.RestRequests.BestellungShop.BestellungKonfigurator order)
    {
        var jsonContent = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v4/konfigurator/angebot", jsonContent);

        // The returned message is discarded; the call only matters for throwing on a non-2xx
        // status before the body is parsed.
        _ = response.EnsureSuccessStatusCode();

        // The reply is read directly as an OrderResponse, with no Result wrapper.
        return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    #endregion
}
