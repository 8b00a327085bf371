/*
 * Client calls for a customer's KonfiguratorSternenhimmelDto records and for the stein and
 * perlierer entries under one of them, all as JSON over relative v4 routes. Requests serialize
 * with the default JsonSerializer options, and responses are read with JsonSettings.Options. Most
 * methods call EnsureSuccessStatusCode and so throw HttpRequestException on an error status, but
 * DeleteSternenhimmelAsync returns the status as a bool instead. Response shapes differ per
 * endpoint. Create and stein-add return a bare DTO. Perlierer-add and the two child deletes return
 * a Result<T> whose Data is taken. The saves return the Succeeded flag of a plain Result.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;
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

namespace Api.Gt.Client.Services.Konfigurator.Sternenhimmel;

public class SternenhimmelService : ISternenhimmelService
{
    private readonly ILogger<SternenhimmelService> _logger;
    private readonly HttpClient _client;

    public SternenhimmelService(ILogger<SternenhimmelService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"SternenhimmelService created.");
    }

    public async Task<List<KonfiguratorSternenhimmelDto>> LoadSternenhimmelForKundeAsync(int kundeid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorSternenhimmelDto>>($"/api/v4/konfigurator/kunde/sternenhimmel/{kundeid}");
    }

    public async Task<bool> SaveSternenhimmelAsync(KonfiguratorSternenhimmelDto sternenhimmel)
    {
        var lJSON = JsonSerializer.Serialize(sternenhimmel);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        // Save and create use the same route and differ only in verb: PUT here, POST in
        // CreateSternenhimmelAsync.
        var hResponseMessage = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }

    public async Task<KonfiguratorSternenhimmelDto> CreateSternenhimmelAsync(KonfiguratorKundeSternenhimmelCreateRequest request)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/kunde/sternenhimmel", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        // The body is decoded as a bare DTO with no Result envelope, so a JSON null body comes
        // back as null rather than throwing.
        return await JsonSerializer.DeserializeAsync<KonfiguratorSternenhimmelDto>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<bool> DeleteSternenhimmelAsync(int sternenhimmelId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/{sternenhimmelId}");
        // An error status gives false with no exception, and the response body is not read.
        return response.IsSuccessStatusCode;
    }

    public async Task<KonfiguratorSternenhimmelSteinDto> AddSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein, int sternenhimmelId)
    {
        var lJSON = JsonSerializer.Serialize(stein);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        // The parent id is in the path and the stein DTO is in the body. The reply is decoded
        // directly as the DTO, unlike AddSternenhimmelPerliererAsync, which unwraps
        // Result<T>.Data.
        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein/{sternenhimmelId}", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<KonfiguratorSternenhimmelSteinDto>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<bool> SaveSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein)
    {
        var lJSON = JsonSerializer.Serialize(stein);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        // No id appears in the route, so the target depends only on what the serialized DTO
        // carries.
        var hResponseMessage = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }

    public async Task<bool> DeleteSternenhimmelSteinAsync(int steinId)
    {
        var lResponseMessage = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein/{steinId}");
        lResponseMessage.EnsureSuccessStatusCode();

        // The returned bool is the envelope's Data, so Succeeded is not consulted here.
        Result<bool> lResult = await JsonSerializer.DeserializeAsync<Result<bool>>(await lResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return lResult.Data;
    }

    public async Task<KonfiguratorSternenhimmelPerliererDto> AddSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer, int sternenhimmelId)
    {
        var lJSON = JsonSerializer.Serialize(perlierer);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        // The route has the same shape as in AddSternenhimmelSteinAsync, but the created DTO is
        // expected inside a Result envelope.
        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer/{sternenhimmelId}", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var lResult = await JsonSerializer.DeserializeAsync<Result<KonfiguratorSternenhimmelPerliererDto>>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return lResult.Data;
    }

    public async Task<bool> SaveSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer)
    {
        var lJSON = JsonSerializer.Serialize(perlierer);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        // The envelope is handled as in SaveSternenhimmelSteinAsync: only Succeeded is returned.
        var hResponseMessage = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }

    public async Task<bool> DeleteSternenhimmelPerliererAsync(int perliererId)
    {
        var lResponseMessage = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer/{perliererId}");
        lResponseMessage.EnsureSuccessStatusCode();

        // As with stein deletion, Data rather than Succeeded decides the result.
        Result<bool> lResult = await JsonSerializer.DeserializeAsync<Result<bool>>(await lResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return lResult.Data;
    }
}
