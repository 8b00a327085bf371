/*
 * Reads and saves the Metall settings of a Kunde: a full list, a single entry and an update.
 * Replies are bare JSON with no Result wrapper, and save reports failure as false instead of
 * throwing.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Metalle;

public class MetallService : IMetallService
{
    private readonly ILogger<MetallService> _logger;
    private readonly HttpClient _client;

    public MetallService(ILogger<MetallService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("SteinService created.");
    }

    public async Task<List<KonfiguratorMetallDto>> LoadMetalleFromKundeAsync(int kundeid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorMetallDto>>($"/api/v4/konfigurator/kunde/metalle/{kundeid}");
    }

    public async Task<KonfiguratorMetallDto> LoadMetallAsync(int kundeId, int metallId)
    {
        // The single-entry route still returns a list, and its first element is taken. An empty
        // list throws ArgumentOutOfRangeException, and a JSON null body throws
        // NullReferenceException.
        var metalle = await _client.GetFromJsonAsync<List<KonfiguratorMetallDto>>($"/api/v4/konfigurator/kunde/metalle/{kundeId}/{metallId}");
        return metalle[0];
    }

    public async Task<bool> SaveMetallAsync(KonfiguratorMetallDto metall)
    {
        var json = JsonSerializer.Serialize(metall);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/metalle/save", content);
        // Save reports a non-2xx status as false rather than throwing, and nothing from the reply
        // body is read.
        return response.IsSuccessStatusCode;
    }
}
