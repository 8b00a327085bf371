/*
 * Wraps a REST backend behind async calls on one injected HttpClient. Every path is relative, so
 * the client needs a base address. The lookup methods issue GETs and let System.Net.Http.Json map
 * the body. The two query methods POST a JSON body, stop on a failed status, then read the
 * response stream with the shared JsonSettings.Options.
 */
using System.Text.Json;
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Usysteme;
using System.Net.Http.Json;
using Api.Gt.Client.Settings;
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestResponse.Portal;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Portal;

public class PortalService : IPortalService
{
    private readonly ILogger<PortalService> _logger;
    private readonly HttpClient _client;

    public PortalService(ILogger<PortalService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("PortalService created.");
    }

    public async Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr)
    {
        // GetFromJsonAsync throws HttpRequestException on a non-success status and returns null
        // when the body is the JSON literal null, which is why the return type is nullable.
        var result = await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/{kdnr}");

        return result;
    }

    public async Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr, int mand)
    {
        var result = await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/{kdnr}/{mand}");

        return result;
    }

    public async Task<List<Mitbewerber>?> LoadMitbewerberAsync(int mand)
    {
        var result = await _client.GetFromJsonAsync<List<Mitbewerber>>($"/api/v1/mitbewerber/{mand}");

        return result;
    }

    public async Task<List<UsystemUmsatzRestResponse>?> LoadUsystemUmsatzFromKundeAsync(UsystemUmsatzRestRequest request)
    {
        // The request is serialized with the default options, so its property names keep their C#
        // casing, while the response is read with JsonSettings.Options.
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v1/usysteme/umsatz", content);
        // Throws HttpRequestException on any non-2xx status before the body is parsed.
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<List<UsystemUmsatzRestResponse>>(
                         await response.Content.ReadAsStreamAsync(),
                         JsonSettings.Options);

        return result;
    }

    public async Task<List<KundenMitbewerber>?> LoadMitbewerberDataAsync(MitbewerberRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v1/mitbewerber/kunden", content);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<List<KundenMitbewerber>>(
                              await response.Content.ReadAsStreamAsync(),
                              JsonSettings.Options);

        return result;
    }

    public async Task<WebContactItem?> LoadWebContactAsync(int kdnr)
    {
        // Returns a single object rather than a list, so a null body yields null.
        var result = await _client.GetFromJsonAsync<WebContactItem>($"/api/v1/webcontact/{kdnr}");

        return result;
    }
}
