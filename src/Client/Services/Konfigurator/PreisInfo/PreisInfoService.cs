/*
 * Reads and writes one KonfiguratorPreisInfoDto per customer over HTTP against the v4 configurator
 * routes. Both calls use paths that start with a slash, so the injected HttpClient needs a
 * BaseAddress, and any path part of that address is replaced.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Api.Gt.Client.Services.Konfigurator.PreisInfo;

public class PreisInfoService : IPreisInfoService
{
    private readonly ILogger<PreisInfoService> _logger;
    private readonly HttpClient _client;

    public PreisInfoService(ILogger<PreisInfoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"SteinService created.");
    }

    /// <summary>
    /// GetFromJsonAsync throws HttpRequestException on an error status, and it returns null when
    /// the body is JSON null.
    /// </summary>
    public async Task<KonfiguratorPreisInfoDto> LoadPreisInforForKundeAsync(int kundeId)
    {
        return await _client.GetFromJsonAsync<KonfiguratorPreisInfoDto>($"/api/v4/konfigurator/kunde/preisinfo/{kundeId}");
    }

    /// <summary>
    /// An error status comes back as false instead of an exception, and the response body is never
    /// read, so any message from the server is dropped.
    /// </summary>
    public async Task<bool> SavePreisInfoAsync(KonfiguratorPreisInfoDto preisInfo)
    {
        var json = JsonSerializer.Serialize(preisInfo);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/preisinfo/save", content);
        return response.IsSuccessStatusCode;
    }
}
