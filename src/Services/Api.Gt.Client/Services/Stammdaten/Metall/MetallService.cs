/*
 * Reads, saves and deletes Metall records over HTTP. Lists come from the plural metalle route.
 * Single records use the singular metall route, which also takes the POST for saving and the
 * DELETE for removal. A save throws on a non-2xx status and returns the server's reply
 * deserialized with JsonSettings.Options, while a delete reports its outcome as a bool.
 */
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.Metall;

public class MetallService : IMetallService
{
    private readonly ILogger<MetallService> _logger;
    private readonly HttpClient _client;

    public MetallService(ILogger<MetallService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("MetallService created.");
    }

    public async Task<List<Api.Core.Models.Stammdaten.Metall>> LoadMetalleAsync()
    {
        return await _client.GetFromJsonAsync<List<Api.Core.Models.Stammdaten.Metall>>($"/api/v1/metalle");
    }

    public async Task<Api.Core.Models.Stammdaten.Metall?> LoadMetallAsync(int id)
    {
        return await _client.GetFromJsonAsync<Api.Core.Models.Stammdaten.Metall>($"/api/v1/metall/{id}");
    }

    public async Task<Api.Core.Models.Stammdaten.Metall?> SaveMetallAsync(Api.Core.Models.Stammdaten.Metall data)
    {
        // The whole Metall is sent as JSON. After saving, use the returned object, because it is
        // the server's version and not the argument.
        StringContent content = new StringContent(JsonSerializer.Serialize(data), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/metall", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<Api.Core.Models.Stammdaten.Metall>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<bool> DeleteMetallAsync(int id)
    {
        HttpResponseMessage result = await _client.DeleteAsync($"/api/v1/metall/{id}");
        // False for any non-2xx status, while a network error still throws from DeleteAsync.
        return result.IsSuccessStatusCode;
    }
}
