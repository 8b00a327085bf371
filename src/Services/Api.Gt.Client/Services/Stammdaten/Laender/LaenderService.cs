/*
 * Reads Land records, either all of them or one by landnr. Both are plain GETs that throw
 * HttpRequestException on a non-2xx status.
 */
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;

namespace Api.Gt.Client.Services.Stammdaten.Laender;

public class LaenderService : ILaenderService
{
    private readonly ILogger<LaenderService> _logger;
    private readonly HttpClient _client;

    public LaenderService(ILogger<LaenderService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("LaenderService created.");
    }

    public async Task<List<Land>> LoadLaenderAsync()
    {
        return await _client.GetFromJsonAsync<List<Land>>($"/api/v1/laender");
    }

    public async Task<Land?> LoadLandAsync(int landnr)
    {
        // landnr goes into the route as its integer text, so 5 gives /api/v1/laender/land/5.
        return await _client.GetFromJsonAsync<Land>($"/api/v1/laender/land/{landnr}");
    }
}
