/*
 * Fetches parts lists from a REST endpoint through an injected HttpClient. One method posts a
 * serialized request and reads back the matching parts, and the other reads all parts with a plain
 * GET. Both use the same relative path, so the client needs a base address.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Stammdaten.Stuecklisten;

public class StuecklistenService : IStuecklistenService
{
    private readonly ILogger<StuecklistenService> _logger;
    private readonly HttpClient _client;

    public StuecklistenService(ILogger<StuecklistenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("StuecklistenService created.");
    }

    public async Task<List<StuecklistenTeil>> LoadStuecklisteAsync(StuecklistenRequest request)
    {
        // The request is serialized with default options, not JsonSettings.Options, so its
        // property naming may differ from how the response is read.
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/stuecklisten", paraData);
        // A non-success status code throws here, before the body is read.
        response.EnsureSuccessStatusCode();
        var result =  await JsonSerializer.DeserializeAsync<List<StuecklistenTeil>>(await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);
        return result;
    }

    public async Task<List<StuecklistenTeil>> LoadStuecklistenAsync()
    {
        return await _client.GetFromJsonAsync<List<StuecklistenTeil>>("/api/v1/stuecklisten");
    }
}
