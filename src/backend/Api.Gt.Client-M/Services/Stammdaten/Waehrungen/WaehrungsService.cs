/*
 * Reads Waehrungen from the remote API through the injected HttpClient, either the full list or a
 * single one by number.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Stammdaten.Waehrungen;

public class WaehrungsService : IWaehrungsService
{
    private readonly ILogger<WaehrungsService> _logger;
    private readonly HttpClient _client;

    public WaehrungsService(ILogger<WaehrungsService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("WaehrungsService created.");
    }

    public async Task<List<Waehrung>> LoadWaehrungenAsync()
    {
        return await _client.GetFromJsonAsync<List<Waehrung>>("/api/v1/waehrungen");
    }

    public async Task<Waehrung> LoadWaehrungAsync(int waenr)
    {
       // The single item is read from the waehrung subpath, not directly under the list route.
       // GetFromJsonAsync throws HttpRequestException on a non-success status and yields null when
       // the body is the JSON literal null.
       return await _client.GetFromJsonAsync<Waehrung>($"/api/v1/waehrungen/waehrung/{waenr}");
    }
}
