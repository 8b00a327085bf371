/*
 * Client calls for the stein data of a customer: loading Steinformen and stein lists, then saving,
 * deleting and adding a KonfiguratorSteinDto, each as JSON over relative v4 routes. Error handling
 * differs per method. Some throw on an error status, one returns the status as a bool, and two
 * parse the body whatever the status and go by the envelope's Succeeded flag. Requests serialize
 * with the default JsonSerializer options, and envelopes are read with JsonSettings.Options.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Api.Gt.Client.Services.Konfigurator.Steine;

public class SteinService : ISteinService
{
    private readonly ILogger<SteinService> _logger;
    private readonly HttpClient _client;

    public SteinService(ILogger<SteinService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"SteinService created.");
    }

    /// <summary>
    /// Laden der Steinformen für einen Kunden, anhand der KundenId
    /// </summary>
    public async Task<List<KonfiguratorSteinformenResponse>> LoadSteinformenAsync(int id)
    {
        // GetFromJsonAsync throws on an error status, so only a successful response reaches the
        // unwrapping of Data.
        return (await _client.GetFromJsonAsync<Result<List<KonfiguratorSteinformenResponse>>>($"/api/v4/konfigurator/kunde/config/steinformen/{id}")).Data;
    }

    public async Task<List<KonfiguratorSteinDto>> LoadSteineFromKundeTypAsync(LoadSteinRequest request)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");
        // The status code is not checked here. The body is parsed even for an error status, and an
        // envelope with Succeeded false turns into null.
        var response = await _client.PostAsync("/api/v4/konfigurator/kunde/steine", lContentToSend);
        var responseStream = await response.Content.ReadAsStreamAsync();
        var result = await JsonSerializer.DeserializeAsync<Result<List<KonfiguratorSteinDto>>>(responseStream, JsonSettings.Options);
        if (result.Succeeded == false)
        {
            return null;
        }
        return result.Data;
    }

    public async Task<bool> SaveSteinForKundeAsync(KonfiguratorSteinDto request)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/stein/save", lContentToSend);
        // Only the status is returned as a bool; the body is not read.
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteSTeinAsync(int steinId)
    {
        var lResponse = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/steine/{steinId}");
        // As in LoadSteineFromKundeTypAsync, the status is not checked. An error body that is not
        // JSON makes DeserializeAsync throw JsonException.
        var lResult = await JsonSerializer.DeserializeAsync<Result>(await lResponse.Content.ReadAsStreamAsync(), JsonSettings.Options);
        return lResult.Succeeded;
    }

    public async Task<KonfiguratorSteinDto> AddSteinToKundeAsync(KonfiguratorSteinDto stein, int kundeId)
    {
        var lJSON = JsonSerializer.Serialize(stein);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");
        // The customer id goes in the query string here, not in the path as on the other routes.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/steine/add?kundeid={kundeId}", lContentToSend);
        response.EnsureSuccessStatusCode();
        var resultObj = await JsonSerializer.DeserializeAsync<Result<KonfiguratorSteinDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Data;
    }
}
