/*
 * Wraps the price list filter routes in typed calls over one injected HttpClient, and the relative
 * paths resolve against that client's BaseAddress. The read calls use GetFromJsonAsync, which
 * throws HttpRequestException on a non-success status. The search and save calls serialize their
 * argument with JsonSerializer's default options, throw through EnsureSuccessStatusCode, and read
 * the reply with JsonSettings.Options. The delete call reports failure through its bool result
 * instead. No state is kept between calls, so they can be issued in any order.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Gt.Client.Settings;

namespace Api.Gt.Client.Services.Preisliste;

/// <summary>
/// Service zum Laden der Filter
/// </summary>
public class FilterService : IFilterService
{
    /// <summary>
    /// Written to only in the constructor, at Trace level.
    /// </summary>
    private readonly ILogger<FilterService> _logger;
    /// <summary>
    /// Every request method uses this client, and nothing here disposes it, so its lifetime stays
    /// with whoever injected it.
    /// </summary>
    private readonly HttpClient _client;

    public FilterService(ILogger<FilterService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("FilterService created.");
        _client = client;
    }
    
    /// <summary>
    /// Lade List of ArtikelFilter
    /// </summary>
    /// <returns>ArtikelFilterList</returns>
    public async Task<List<ArtikelFilter>?> GetArtikelFilterAsync()
    {
        // A JSON body of null yields null, while a non-success status throws instead of returning
        // null.
        return await _client.GetFromJsonAsync<List<ArtikelFilter>>("/api/v1/filter/preisliste/artikelfilter");
    }
    
    /// <summary>
    /// Lade List of LegierungFilter
    /// </summary>
    /// <returns>List of LegierungFilter</returns>
    public async Task<List<LegierungFilter>?> GetLegierungFilterAsync()
    {
        return await _client.GetFromJsonAsync<List<LegierungFilter>>("/api/v1/Filter/preisliste/legierungfilter");
    }
    
    /// <summary>
    /// Lade List of Gravurfilter
    /// </summary>
    /// <returns>List of Gravurfilter</returns>
    public async Task<List<Gravurfilter>?> GetGravurFilterAsync()
    {
        return await _client.GetFromJsonAsync<List<Gravurfilter>>("/api/v1/Filter/preisliste/gravurfilter");
    }
    
    /// <summary>
    /// Lade List of SonneMondMorgen
    /// </summary>
    /// <returns>List of SonneMondMorgenResponse</returns>
    public async Task<List<SonneMondMorgenResponse>?> GetSonneMondMorgenAsync()
    {
        return await _client.GetFromJsonAsync<List<SonneMondMorgenResponse>>("/api/v1/Filter/preisliste/sonnemond");
    }
    
    /// <summary>
    /// Suche for Filter
    /// </summary>
    /// <param name="searchValue">Suchanfrage</param>
    /// <returns>List of ArtikelFilterExtended</returns>
    public async Task<List<ArtikelFilterExtended>?> SearchForFilterAsync(string searchValue)
    {
        // Wraps the raw term in a FilterSearchRequest, so the server receives an object with a
        // SearchValue property rather than a bare string.
        var model = new FilterSearchRequest
        {
            SearchValue = searchValue
        };

        // Serialized with default options, so unless the model sets its own names the properties
        // keep their C# casing, e.g. {"SearchValue":"ring"}.
        var content = new StringContent(
            JsonSerializer.Serialize(model), 
            Encoding.UTF8, 
            "application/json");

        var response = await _client.PostAsync("/api/v1/filter/preisliste/artikelfilter/search", content);
        // Throws HttpRequestException on a non-2xx status, so the deserialization below runs only
        // on success.
        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync();

        var stream = await response.Content.ReadAsStreamAsync();

        // The reply is read with the shared JsonSettings.Options, while the request was serialized
        // with defaults; a JSON null body gives null.
        var value = await JsonSerializer.DeserializeAsync<List<ArtikelFilterExtended>>(stream, JsonSettings.Options);
        
        return value;
    }

    /// <summary>
    /// Speichere ArtikelFilter
    /// </summary>
    /// <param name="artikelFilter">ArtikelFilter</param>
    /// <returns>gespeicherter ArtikelFilter</returns>
    public async Task<ArtikelFilter?> SaveArtikelFilterAsync(ArtikelFilter artikelFilter)
    {
        // Follows the search pattern: default-option serialization out, EnsureSuccessStatusCode,
        // then JsonSettings.Options for the reply. The returned object is a new one read from the
        // reply, not the argument passed in.
        var content = new StringContent(
            JsonSerializer.Serialize(artikelFilter), 
            Encoding.UTF8, 
            "application/json");
        
        var response = await _client.PostAsync("/api/v1/filter/preisliste/artikelfilter", content);
        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync();

        var stream = await response.Content.ReadAsStreamAsync();

        var value = await JsonSerializer.DeserializeAsync<ArtikelFilter>(stream, JsonSettings.Options);

        return value;
    }

    /// <summary>
    /// Artikelfilter löschen
    /// </summary>
    /// <param name="id">Id</param>
    /// <returns>Status Boolean</returns>
    public async Task<bool> DeleteFilterAsync(int id)
    {
        // The id becomes the last path segment, e.g. 7 requests
        // /api/v1/filter/preisliste/artikelfilter/7.
        var response = await _client.DeleteAsync($"/api/v1/filter/preisliste/artikelfilter/{id}");
        // Unlike the save call, a non-success status returns false instead of throwing; transport
        // failures inside DeleteAsync still throw.
        return response.IsSuccessStatusCode;
    }
}
