/*
 * Loads and saves one KonfiguratorTechInfoDto per customer over relative v4 techinfo routes,
 * following the same pattern as PreisInfoService.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Api.Gt.Client.Services.Konfigurator.TechInfo;

public class TechInfoService : ITechInfoService
{
    private readonly ILogger<TechInfoService> _logger;
    private readonly HttpClient _client;

    public TechInfoService(ILogger<TechInfoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"SteinService created.");
    }

    public async Task<KonfiguratorTechInfoDto> LoadTechInforForKundeAsync(int kundeId)
    {
        // GetFromJsonAsync throws HttpRequestException on an error status, and it returns null for
        // a JSON null body.
        return await _client.GetFromJsonAsync<KonfiguratorTechInfoDto>($"/api/v4/konfigurator/kunde/techinfo/{kundeId}");
    }

    public async Task<bool> SaveTechInfoAsync(KonfiguratorTechInfoDto techInfo)
    {
        var json = JsonSerializer.Serialize(techInfo);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        // An error status returns false instead of throwing, and the response body is never read,
        // so any server message is lost.
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/techinfo/save", content);
        return response.IsSuccessStatusCode;
    }
}
