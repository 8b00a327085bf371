/*
 * Client for Debitor endpoints: one Debitor by kdnr, all Debitors, filtered lists, geo data, and
 * the DebitorConfig routes also used by DebitorenConfigService. The single Debitor load and the
 * config load catch every exception, log it and return null. The list loads and the save let
 * exceptions reach the caller.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.Debitoren;

public class DebitorenService : IDebitorenService
{
    private readonly ILogger<DebitorenService> _logger;
    private readonly HttpClient _client;

    public DebitorenService(ILogger<DebitorenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenService created.");
    }

    /// <summary>
    /// Any failure here, whether a non-2xx status, a network error or malformed JSON, is logged and
    /// turned into null. Callers therefore cannot tell a failure from a null body.
    /// </summary>
    public async Task<Debitor?> LoadDebitorAsync(int kdnr)
    {
        try
        {
            return await _client.GetFromJsonAsync<Debitor>($"/api/v1/debitoren/debitor/{kdnr}");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error loading debitor");
        }

        return null;
    }

    public async Task<List<Debitor>?> LoadDebitorenAsync()
    {
        return await _client.GetFromJsonAsync<List<Debitor>>($"/api/v1/debitoren");
    }

    public async Task<List<Debitor>?> LoadDebitorenByCountryAsync(int countryId)
    {
        return await _client.GetFromJsonAsync<List<Debitor>>($"/api/v1/debitoren/country/{countryId}");
    }

    public async Task<List<Debitor>?> LoadDebitorenByVertreterAsync(int verId)
    {
        return await _client.GetFromJsonAsync<List<Debitor>>($"/api/v1/debitoren/vertreter/{verId}");
    }

    public async Task<List<DebitorGeo>?> LoadDebitorenWithGeoAsync()
    {
        return await _client.GetFromJsonAsync<List<DebitorGeo>>($"/api/v1/debitoren/geodaten");
    }

    /// <summary>
    /// Unlike DebitorenConfigService.LoadDebitorConfigAsync, this variant logs and swallows
    /// exceptions and returns null.
    /// </summary>
    public async Task<Core.Models.Stammdaten.DebitorConfig?> LoadDebitorConfigAsync(int kdnr)
    {
        try
        {
            return await _client.GetFromJsonAsync<Core.Models.Stammdaten.DebitorConfig>($"/api/v1/debitorenconfig/{kdnr}");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error loading debitor config");
        }

        return null;
    }

    /// <summary>
    /// Errors are not caught here: EnsureSuccessStatusCode throws HttpRequestException on a non-2xx
    /// status.
    /// </summary>
    public async Task<Core.Models.Stammdaten.DebitorConfig?> SaveDebitorConfigAsync(Core.Models.Stammdaten.DebitorConfig config)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(config), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PutAsync($"/api/v1/debitorenconfig", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<Core.Models.Stammdaten.DebitorConfig>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }
}
