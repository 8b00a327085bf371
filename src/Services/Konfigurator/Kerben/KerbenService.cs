/*
 * Calls the Kerben endpoints for a Kunde to list, fetch one, add, save and delete. The reads
 * deserialize directly into DTOs with no Result envelope, while the add call expects its reply
 * wrapped in Result and unwraps Data. Request bodies are serialized by hand into UTF-8 JSON
 * StringContent. Add throws on a non-2xx status, whereas save and delete report it as false.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Kerben;

public class KerbenService : IKerbenService
{
    private readonly ILogger<KerbenService> _logger;
    private readonly HttpClient _client;

    public KerbenService(ILogger<KerbenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("KerbenService created.");
    }

    public async Task<List<KonfiguratorKerbeDto>> LoadKerbenForKundeAsync(int kundeId)
    {
        // The body is a bare JSON array, not a Result wrapper; a non-success status throws from
        // GetFromJsonAsync.
        return await _client.GetFromJsonAsync<List<KonfiguratorKerbeDto>>($"/api/v4/konfigurator/kunde/kerben/{kundeId}");
    }

    public async Task<KonfiguratorKerbeDto> LoadKerbeAsync(int kerbeId)
    {
        return await _client.GetFromJsonAsync<KonfiguratorKerbeDto>($"/api/v4/konfigurator/kunde/kerbe/{kerbeId}");
    }

    public async Task<KonfiguratorKerbeDto> AddKerbeToKundeAsync(KonfiguratorKerbeDto kerbe, int kundeid)
    {
        // Serialize is called without options, so the DTO is written with the serializer defaults;
        // JsonSettings.Options is applied only when reading the reply.
        var jsonKerbe = JsonSerializer.Serialize(kerbe);
        var content = new StringContent(jsonKerbe, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/kerben/{kundeid}", content);
        response.EnsureSuccessStatusCode();
        // The reply is a Result envelope, and its Data is the Kerbe as the server returns it, not
        // the object that was sent.
        var add = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKerbeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return add.Data;
    }

    public async Task<bool> SaveKerbeAsync(KonfiguratorKerbeDto kerbe)
    {
        var json = JsonSerializer.Serialize(kerbe);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/kerben/save", content);
        // A non-2xx status yields false instead of an exception; transport failures still throw.
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteKerbeAsync(int kundeid, int kerbeId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/kerben/remove/{kundeid}/{kerbeId}");
        return response.IsSuccessStatusCode;
    }
}
