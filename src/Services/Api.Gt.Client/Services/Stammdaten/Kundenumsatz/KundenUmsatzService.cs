/*
 * Fetches KundenUmsatz data wrapped in a Result envelope and unwraps it: a succeeded result yields
 * its Data, and any other result yields null. HTTP error statuses still throw from
 * GetFromJsonAsync before the envelope is looked at.
 */
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;

namespace Api.Gt.Client.Services.Stammdaten.Kundenumsatz;

public class KundenUmsatzService : IKundenUmsatzService
{
    private readonly ILogger<KundenUmsatzService> _logger;
    private readonly HttpClient _client;

    public KundenUmsatzService(ILogger<KundenUmsatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("KundenUmsatzService created.");
    }

    public async Task<KundenUmsatz?> LoadUmsatzAsync(int kdnr)
    {
        Result<KundenUmsatz> result = await _client.GetFromJsonAsync<Result<KundenUmsatz>>($"/api/v1/kundenumsatz/{kdnr}");
        // When Succeeded is false the envelope is dropped and null is returned, and LoadAllAsync
        // applies the same rule to the list.
        if (result.Succeeded)
        {
            return result.Data;
        }

        return null;
    }

    public async Task<List<KundenUmsatz>?> LoadAllAsync()
    {
        Result<List<KundenUmsatz>> result = await _client.GetFromJsonAsync<Result<List<KundenUmsatz>>>($"/api/v1/kundenumsatz");
        if (result.Succeeded)
        {
            return result.Data;
        }

        return null;
    }
}
