/*
 * Client calls for a customer's KonfiguratorProfilFormDto entries: two list loads, a name check,
 * then save, create and delete, all as JSON over relative v4 routes. The reads decode straight
 * from the response with GetFromJsonAsync. The writes serialize with the default JsonSerializer
 * options and call EnsureSuccessStatusCode, so an error status throws HttpRequestException. They
 * then unwrap a Result envelope read with JsonSettings.Options.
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

namespace Api.Gt.Client.Services.Konfigurator.Profilformen;

public class ProfilformService : IProfilformService
{
    private readonly ILogger<ProfilformService> _logger;
    private readonly HttpClient _client;

    public ProfilformService(ILogger<ProfilformService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"ProfilformService created.");
    }

    public async Task<List<KonfiguratorProfilFormDto>> LoadProfilformenForKundeAsync(int kundeid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorProfilFormDto>>($"/api/v4/konfigurator/kunde/profilformen/{kundeid}");
    }

    /// <summary>
    /// Returns the same DTO list type as LoadProfilformenForKundeAsync, fetched from the /simple
    /// route instead.
    /// </summary>
    public async Task<List<KonfiguratorProfilFormDto>> LoadProfilformenSimpleForKundeAsync(int kundeid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorProfilFormDto>>($"/api/v4/konfigurator/kunde/profilformen/simple/{kundeid}");
    }

    public async Task<bool> CheckIfProfilformNameExistsAsync(int kundeid, string name)
    {
        // The name is escaped as a single path segment, so "A/B 1" becomes "A%2FB%201" and cannot
        // split the route. A null name makes EscapeDataString throw ArgumentNullException. The
        // answer is the Data of the Result<bool> envelope.
        return (await _client.GetFromJsonAsync<Result<bool>>($"/api/v4/konfigurator/kunde/profilformen/exists/{kundeid}/{Uri.EscapeDataString(name)}")).Data;
    }

    public async Task<bool> SaveProfilformAsync(KonfiguratorProfilFormDto profilForm)
    {
        var lJSON = JsonSerializer.Serialize(profilForm);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PutAsync($"/api/v4/konfigurator/kunde/profilformen/save", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        // Write responses come wrapped in a Result envelope, and Succeeded is the only part kept.
        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }

    public async Task<KonfiguratorProfilFormDto> CreateProfilformAsync(KonfiguratorCreateProfilformRequest request)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/kunde/profilformen/create", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        // The created form is taken from the envelope's Data.
        var resultObj = await JsonSerializer.DeserializeAsync<Result<KonfiguratorProfilFormDto>>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Data;
    }

    public async Task<bool> DeleteProfilformAsync(int profilformId)
    {
        var hResponseMessage = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/profilformen/delete/{profilformId}");
        hResponseMessage.EnsureSuccessStatusCode();

        // This delete reports Succeeded from a plain Result, whereas DeleteProfileAsync in
        // ProfilService returns the Data of a Result<bool>.
        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }
}
