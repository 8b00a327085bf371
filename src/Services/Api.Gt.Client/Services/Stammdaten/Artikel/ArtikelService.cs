/*
 * Wraps the article endpoints of a REST API behind IArtikelService, and each method sends one HTTP
 * request through the injected HttpClient, whose BaseAddress the relative routes resolve against.
 * Plain reads use GetFromJsonAsync, which throws HttpRequestException on a non-2xx status and
 * yields null for a JSON null body. Lookups that need input POST a JSON-serialized request, call
 * EnsureSuccessStatusCode, and deserialize the response stream with JsonSettings.Options. The
 * class keeps no state beyond the logger and client, so the methods can be called in any order.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.Artikel;

public class ArtikelService : IArtikelService
{
    private readonly ILogger<ArtikelService> _logger;
    private readonly HttpClient _client;

    public ArtikelService(ILogger<ArtikelService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("StammdatenService created.");
    }

    public async Task<List<ArtikelBase>?> LoadAllArtikelAsync()
    {
        return await _client.GetFromJsonAsync<List<ArtikelBase>>($"/api/v1/artikel");
    }

    public async Task<List<ArtikelBase>?> LoadArtikelByArtikelgruppeAsync(int agr)
    {
        return await _client.GetFromJsonAsync<List<ArtikelBase>>($"/api/v1/artikel/artikelgruppe/{agr}");
    }

    public async Task<JsonFileRestResponse?> LoadAllByJsonFileAsync()
    {
        return await _client.GetFromJsonAsync<JsonFileRestResponse>($"/api/v1/artikel/file");
    }

    /// <summary>
    /// Fetches one article by POSTing the whole ArtikelRestRequest to the same route that
    /// LoadAllArtikelAsync reads with GET, so the HTTP method is what separates the two calls.
    /// </summary>
    public async Task<ArtikelBase?> LoadArtikelByIdAsync(ArtikelRestRequest request)
    {
        // The request is serialized with the serializer defaults, while the reply is read with
        // JsonSettings.Options.
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/artikel", content);
        // Throws HttpRequestException for any non-2xx status before the body is read, so an error
        // body is never deserialized as an article.
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<ArtikelBase>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<List<ArtikelBase>?> SearchArtikelAsync(ArtikelSucheRestRequest request)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/artikel/search", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<List<ArtikelBase>>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<List<CncArtikel>?> LoadAllCncArtikelAsync()
    {
        return await _client.GetFromJsonAsync<List<CncArtikel>>($"/api/v1/artikel/cnc");
    }

    /// <summary>
    /// Builds an ArtikelRestRequest with only Artikelnummer set and POSTs it to the cnc route,
    /// which LoadAllCncArtikelAsync reads with GET.
    /// </summary>
    public async Task<CncArtikel?> LoadCncArtikelAsync(string artikelnummer)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(new ArtikelRestRequest()
            {
                Artikelnummer = artikelnummer,
            }), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/artikel/cnc", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<CncArtikel>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<List<ArtikelnummerResponse>?> LoadAllArtikelnummernAsync()
    {
        return await _client.GetFromJsonAsync<List<ArtikelnummerResponse>>($"/api/v1/artikel/artikelnummern");
    }
}
