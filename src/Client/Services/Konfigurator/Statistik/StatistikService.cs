/*
 * Fetches a KonfiguratorUmsatzUebersichtDto for a given kdnr from the v4 statistik route. The JSON
 * body is decoded directly, with no Result envelope.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Api.Gt.Client.Services.Konfigurator.Statistik;

public class StatistikService : IStatistikService
{
    private readonly ILogger<StatistikService> _logger;
    private readonly HttpClient _client;

    public StatistikService(ILogger<StatistikService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"StatistikService created.");
    }

    public async Task<KonfiguratorUmsatzUebersichtDto> LoadKonfiguratorUmsatzUebersichtAsync(int kdnr)
    {
        // GetFromJsonAsync throws HttpRequestException on an error status, and it returns null for
        // a JSON null body.
        return await _client.GetFromJsonAsync<KonfiguratorUmsatzUebersichtDto>($"/api/v4/konfigurator/statistik/uebersicht/{kdnr}");
    }
}
