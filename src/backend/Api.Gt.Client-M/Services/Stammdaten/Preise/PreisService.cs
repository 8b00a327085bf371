/*
 * Loads article prices from the remote API and looks up the current and available price bases.
 * Prices come either all at once for a basis, as a file response, or filtered by one of three
 * posted request types. The basis endpoints are read through a private DTO and reduced to plain
 * ints. GET calls throw on a non-success status inside GetFromJsonAsync, and POST calls throw
 * through EnsureSuccessStatusCode.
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

namespace Api.Gt.Client.Services.Stammdaten.Preise;

public class PreisService : IPreisService
{
    private readonly ILogger<PreisService> _logger;
    private readonly HttpClient _client;

    public PreisService(ILogger<PreisService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("PreisService created.");
    }

    public async Task<List<ArtikelPreisItem>> LoadAllPreiseAsync(int basisid)
    {
       return await _client.GetFromJsonAsync<List<ArtikelPreisItem>>($"/api/v1/preise/{basisid}");

    }

    public async Task<JsonFileRestResponse> LoadAllPreiseByFileAsync(int basisd)
    {
        
        return await _client.GetFromJsonAsync<JsonFileRestResponse>($"/api/v1/preise/file/{basisd}");
        
    }

    public async Task<List<ArtikelPreisItem>> LoadPreiseAsync(ArtikelPreisRestRequest request)
    {
        // The three POST loaders share this shape. Each serializes its body with default options,
        // throws HttpRequestException on a non-2xx status and reads the list with the shared
        // options.
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/preise", paraData);
        response.EnsureSuccessStatusCode();
        var result =  await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);
        return result;
    }

    public async Task<List<ArtikelPreisItem>> LoadArtikelPreisinfoAsync(ArtikelPreisInfoRestRequest request)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/preise/preisinfo", paraData);
        response.EnsureSuccessStatusCode();
        var result =  await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);
        return result;
    }

    public async Task<List<ArtikelPreisItem>> LoadPaarpreiseAsync(PaarpreisRestRequest request)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/preise/paare", paraData);
        response.EnsureSuccessStatusCode();
        var result =  await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);
        return result;
    }
    
    public async Task<int> LoadCurrentBasisAsync()
    {
        // Only BasisId of the current basis is returned, and its Created value is read but
        // dropped.
        return (await _client.GetFromJsonAsync<Basis>($"/api/v1/preise/basis/current")).BasisId;
        
    }
    public async Task<List<int>> LoadAllBasisAsync()
    {
      // Each available basis is projected to its id in server order, so two bases with ids 3 and 5
      // give [3, 5].
      return (await _client.GetFromJsonAsync<List<Basis>>($"/api/v1/preise/basis/available")).Select(basise => basise.BasisId).ToList();
        
    }

    /// <summary>
    /// Private DTO for the basis endpoints. Only BasisId leaves this class, and GetFromJsonAsync
    /// matches its property names case-insensitively.
    /// </summary>
    private class Basis
    {
        public int BasisId { get; set; }
        public DateTime Created { get; set; }
    }
}
