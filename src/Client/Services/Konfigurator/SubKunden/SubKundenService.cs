/*
 * Client calls for the KonfiguratorSubKundeDto entries under a mainKundenId: list, save, delete
 * and a check, against relative v4 routes, with no state kept between calls. The three calls that
 * return data each expect a different response shape. Listing reads a bare JSON array, saving
 * reads an int from a Result<int> envelope, and the check reads a bare int. Deletion returns the
 * status as a bool without throwing.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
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

namespace Api.Gt.Client.Services.Konfigurator.SubKunden;

public class SubKundenService : ISubKundenService
{
    private readonly ILogger<SubKundenService> _logger;
    private readonly HttpClient _client;

    public SubKundenService(ILogger<SubKundenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace($"SubKundenService created.");
    }

    public async Task<List<KonfiguratorSubKundeDto>> LoadSubKundenAsync(int mainKundenId)
    {
        // GetFromJsonAsync throws HttpRequestException on an error status.
        return await _client.GetFromJsonAsync<List<KonfiguratorSubKundeDto>>($"/api/v4/konfigurator/subkunden/{mainKundenId}");
    }

    /// <summary>
    /// The POST carries the DTO in the body and mainKundenId in the path. An error status throws;
    /// otherwise the Data of the Result&lt;int&gt; is returned.
    /// </summary>
    public async Task<int> SaveSubKundeAsync(KonfiguratorSubKundeDto request, int mainKundenId)
    {
        var lJSON = JsonSerializer.Serialize(request);
        var lContentToSend = new StringContent(lJSON, Encoding.UTF8, "application/json");

        var hResponseMessage = await _client.PostAsync($"/api/v4/konfigurator/subkunde/save/{mainKundenId}", lContentToSend);
        hResponseMessage.EnsureSuccessStatusCode();

        var resultObj = await JsonSerializer.DeserializeAsync<Result<int>>(await hResponseMessage.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return resultObj.Data;
    }

    public async Task<bool> DeleteSubKundeAsync(int subKundenId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/subkunde/{subKundenId}");
        // An error status gives false rather than an exception.
        return response.IsSuccessStatusCode;
    }

    public async Task<int> CheckSubKundeAsync(int subKundeId)
    {
        // The body must be a bare JSON number, not a Result envelope, and GetFromJsonAsync throws
        // on an error status.
        return await _client.GetFromJsonAsync<int>($"/api/v4/konfigurator/subkunden/check/{subKundeId}");
    }
}
