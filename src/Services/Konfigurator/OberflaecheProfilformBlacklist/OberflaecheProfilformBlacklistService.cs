/*
 * Maintains a blacklist that pairs an Oberflaeche with Profilform entries. It can load the items
 * for one Oberflaeche, add a pair and remove one item. Adding posts both ids in the path and
 * returns the int carried in the reply's Data. Removal addresses one item by blacklistId instead
 * of the oberflaeche/profilform pair used to add it.
 */
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;

namespace Api.Gt.Client.Services.Konfigurator.OberflaecheProfilformBlacklist;

public class OberflaecheProfilformBlacklistService : IOberflaecheProfilformBlacklistService
{
    private readonly ILogger<OberflaecheProfilformBlacklistService> _logger;
    private readonly HttpClient _client;

    public OberflaecheProfilformBlacklistService(ILogger<OberflaecheProfilformBlacklistService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("OberflaecheProfilformBlacklistService created.");
    }

    public async Task<List<KonfiguratorOberflaecheProfilBlacklistItemDto>> LoadOberflaecheProfilformBlacklistForKundeAsync(int oberflaecheId)
    {
        // The route is keyed by the oberflaecheId argument; the reply is a Result envelope
        // unwrapped to its Data list.
        var response = await _client.GetFromJsonAsync<Result<List<KonfiguratorOberflaecheProfilBlacklistItemDto>>>($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{oberflaecheId}");

        return response!.Data;
    }

    public async Task<int> AddOberflaecheProfilformBlacklistItemsAsync(int oberflaecheId, int profilformId)
    {
        // The POST has no body; both ids are path segments, e.g. 4 and 9 give
        // .../profilform/blacklist/4/9.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{oberflaecheId}/{profilformId}",null);

        response.EnsureSuccessStatusCode();
        // The status is checked first so that only a success body is parsed as Result<int>.
        var add = await JsonSerializer.DeserializeAsync<Result<int>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return add.Data;
    }

    public async Task<bool> RemoveOberflaecheProfilformBlacklistItemAsync(int blacklistId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{blacklistId}");

        // A non-2xx status becomes false; the reply body is never read.
        var rep = response.IsSuccessStatusCode;
        return rep;

    }
}
