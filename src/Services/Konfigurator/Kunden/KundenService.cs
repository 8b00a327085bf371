/*
 * Client for Kunde configuration records on the v4 konfigurator API. It can read one Kunde through
 * the plain or the komplete route, list all, save a full record, create one and delete one. Every
 * call except delete expects a Result envelope and returns its Data. Writes serialize the request
 * into UTF-8 JSON, throw on a non-2xx status, then deserialize the reply with
 * JsonSettings.Options; delete only reports the status as a bool.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Kunden;

public class KundenService : IKundenService
{
    private readonly ILogger<KundenService> _logger;
    private readonly HttpClient _client;

    public KundenService(ILogger<KundenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("KundenService created.");
    }

    public async Task<KonfiguratorKundeDto> GetKundeAsync(int kundenId)
    {
        var response = await _client.GetFromJsonAsync<Result<KonfiguratorKundeDto>>($"/api/v4/konfigurator/kunde/config/{kundenId}");
        return response!.Data;
    }

    public async Task<KonfiguratorKundeDto> GetKundeCompleteAsync(int kundenId)
    {
        // Differs from GetKundeAsync only in the komplete route segment; both deserialize into the
        // same KonfiguratorKundeDto type.
        var response = await _client.GetFromJsonAsync<Result<KonfiguratorKundeDto>>($"/api/v4/konfigurator/kunde/config/komplete/{kundenId}");
        return response!.Data;
    }

    public async Task<List<KonfiguratorKundeResponse>> LoadAllKundenAsync()
    {
        // The list items are KonfiguratorKundeResponse, a different type from the
        // KonfiguratorKundeDto returned by the single-record reads.
        var list = await _client.GetFromJsonAsync<Result<List<KonfiguratorKundeResponse>>>("/api/v4/konfigurator/kunde/config");
        return list!.Data;
    }

    public async Task<KonfiguratorKundeDto> SaveKundeCompleteAsync(KonfiguratorKundeSaveRequest kunde)
    {
        var json = JsonSerializer.Serialize(kunde);

        var stringContent = new StringContent(json, Encoding.UTF8, "application/json");

        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/save", stringContent);

        // Throwing here keeps an error body from being parsed as a Result<KonfiguratorKundeDto>;
        // the returned record comes from the server reply, not from the request.
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKundeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;

        return result.Data;
    }

    public async Task<KonfiguratorKundeDto> CreateKundeAsync(KonfiguratorCreateKundeRequest request)
    {
        var stringContent = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v4/konfigurator/kunde/create", stringContent);

        // Same order as the save call: check the status first, then parse the Result and hand back
        // its Data.
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKundeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;

        return result.Data;
    }

    public async Task<bool> DeleteKundeAsync(int kdnr)
    {
        var result = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/delete/{kdnr}");

        // Returns false on any non-2xx status without reading the body; network failures still
        // throw.
        return result.IsSuccessStatusCode;
    }
}
