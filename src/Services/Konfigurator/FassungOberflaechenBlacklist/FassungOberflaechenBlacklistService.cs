/*
 * Client-side wrapper over the HTTP endpoints for a per-fassung blacklist of Oberflaeche types.
 * One call reads the list, one adds a type and one removes it. All three build the route from the
 * fassungId, plus the typ for the writes, and share the injected HttpClient, whose base address
 * decides the host. The read unwraps a Result envelope's Data, and both writes throw on a non-2xx
 * status before reading the reply body.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.FassungOberflaechenBlacklist;

public class FassungOberflaechenBlacklistService : IFassungOberflaechenBlacklistService
{
    private readonly ILogger<FassungOberflaechenBlacklistService> _logger;
    private readonly HttpClient _client;

    public FassungOberflaechenBlacklistService(ILogger<FassungOberflaechenBlacklistService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FassungOberflaechenBlacklistService created.");
    }

    public async Task<List<KonfiguratorOberflaecheBlacklistItemDto>> LoadBlacklistOberflaechenItemsAsync(int fassungId)
    {
        // GetFromJsonAsync throws HttpRequestException on a non-success status, so only a
        // successful body reaches the Data unwrap.
        var response = await _client.GetFromJsonAsync<Result<List<KonfiguratorOberflaecheBlacklistItemDto>>>($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}");
        return response!.Data;
    }

    public async Task<bool> AddOberflaechenToBlacklistAsync(int fassungId, int typ)
    {
        // The POST carries no body: fassungId and typ travel only in the path, e.g. fassungId 12
        // and typ 3 give .../blacklist/12/3.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}/{typ}", null);
        response.EnsureSuccessStatusCode();
        var result = await JsonSerializer.DeserializeAsync<Result<bool>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return result.Data;
    }

    public async Task<bool> RemoveOberflaecheFromBlacklistAsync(int fassungId, int typ)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}/{typ}");
        response.EnsureSuccessStatusCode();
        // The remove endpoint answers with a non-generic Result, so success is read from Succeeded
        // rather than from a Data payload.
        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return result.Succeeded;
    }
}
