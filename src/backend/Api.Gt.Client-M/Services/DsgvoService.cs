/*
 * Sends DSGVO log records to the remote API and checks a customer number against it, and both
 * calls are answered with a SuccessModel. Each call goes through the injected HttpClient, so the
 * relative paths resolve against its base address.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services;

public class DsgvoService : IDsgvoService
{
    private readonly ILogger<DsgvoService> _logger;
    private readonly HttpClient _client;

    public DsgvoService(ILogger<DsgvoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DsgvoService created.");
    }

    public async Task<SuccessModel> LogDsgvoAsync(DsgvoLogModel model)
    {
        // The body is serialized with default options, so property names go out as declared in C#.
        // The reply is read with the shared camelCase, case-insensitive options.
        var data = new StringContent(JsonSerializer.Serialize(model), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/dsgvo", data);

        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync();

        var result = await JsonSerializer.DeserializeAsync<SuccessModel>(await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);

        return result;
    }

    public async Task<SuccessModel> CheckDsgvoAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<SuccessModel>($"/api/v1/dsgvo/check/{kdnr}");
    }
}
