/*
 * Loads and saves a DebitorConfig over HTTP. A load is a GET keyed by kdnr in the route. A save
 * PUTs the whole object and returns the server's reply, and both calls throw on a non-2xx status.
 */
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.DebitorConfig;

public class DebitorenConfigService : IDebitorenConfigService
{
    private readonly ILogger<DebitorenConfigService> _logger;
    private readonly HttpClient _client;

    public DebitorenConfigService(ILogger<DebitorenConfigService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenConfigService created.");
    }

    public async Task<Core.Models.Stammdaten.DebitorConfig?> LoadDebitorConfigAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<Core.Models.Stammdaten.DebitorConfig>($"/api/v1/debitorenconfig/{kdnr}");
    }

    /// <summary>
    /// The route carries no kdnr, so the serialized config is the only data sent. The return value
    /// is the server's reply deserialized with JsonSettings.Options, not the argument passed in.
    /// </summary>
    public async Task<Core.Models.Stammdaten.DebitorConfig?> SaveDebitorConfigAsync(Core.Models.Stammdaten.DebitorConfig config)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(config), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PutAsync($"/api/v1/debitorenconfig", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<Core.Models.Stammdaten.DebitorConfig>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }
}
