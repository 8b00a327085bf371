/*
 * Client calls for the KonfiguratorProfilDto entries of a profile form: one list load, then save,
 * create, delete and set-default, all as JSON over relative v4 routes. Every write call serializes
 * with the default JsonSerializer options. It then calls EnsureSuccessStatusCode, so an error
 * status throws HttpRequestException. Finally it reads a Result or Result<T> envelope with
 * JsonSettings.Options and returns either its Succeeded flag or its Data. Only the injected
 * HttpClient and logger are held, so the calls can be made in any order.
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

namespace Api.Gt.Client.Services.Konfigurator.Profile;

public class ProfilService : IProfilService
{
    private readonly ILogger<ProfilService> _logger;
    private readonly HttpClient _client;

    public ProfilService(ILogger<ProfilService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"ProfilService created.");
    }

    /// <summary>
    /// The list arrives as a bare JSON array, not inside a Result envelope, and GetFromJsonAsync
    /// throws on an error status.
    /// </summary>
    public async Task<List<KonfiguratorProfilDto>> LoadProfileForProfilformAsync(int profilformid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorProfilDto>>($"/api/v4/konfigurator/kunde/profile/{profilformid}");
    }

    public async Task<bool> SaveProfileAsync(KonfiguratorProfilDto profil)
    {
        var lJSON = JsonSerializer.Serialize(profil);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PutAsync($"/api/v4/konfigurator/kunde/profile/save", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        // Only the envelope's Succeeded flag is kept, so an envelope with Succeeded false returns
        // normally as false.
        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }

    public async Task<KonfiguratorProfilDto> CreateProfileAsync(KonfiguratorCreateProfilRequest request)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/kunde/profile/create", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result<KonfiguratorProfilDto>>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Data;
    }

    /// <summary>
    /// The returned bool is the envelope's Data, not its Succeeded flag, so a reply with Succeeded
    /// true and Data false yields false.
    /// </summary>
    public async Task<bool> DeleteProfileAsync(int profilId)
    {
        var lResponse = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/profile/delete/{profilId}");
        lResponse.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<bool>>(await lResponse.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return result.Data;
    }

    public async Task<bool> SetDefautProfileAsync(int profilId)
    {
        // The profile id travels in the path, and the PUT sends no body.
        var lResponse = await _client.PutAsync($"/api/v4/konfigurator/kunde/profile/default/{profilId}", null);
        lResponse.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result>(await lResponse.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Succeeded;
    }
}
