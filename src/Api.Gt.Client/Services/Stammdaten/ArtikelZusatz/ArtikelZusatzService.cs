/*
 * Loads and saves ArtikelZusatzText records through one injected HttpClient, either one at a time
 * or as a whole list. The load throws on a non-success status through GetFromJsonAsync. Both saves
 * throw through EnsureSuccessStatusCode and return no data.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.ArtikelZusatz;

/// <summary>
/// Service für ArtikelZusatzText Verwaltung
/// </summary>
public class ArtikelZusatzService : IArtikelZusatzService
{
    private readonly ILogger<ArtikelZusatzService> _logger;
    private readonly HttpClient _client;

    public ArtikelZusatzService(ILogger<ArtikelZusatzService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("ArtikelZusatzService created.");
        _client = client;
    }

    /// <summary>
    ///  Lade alle ArtikelZusatz_Text aus der DB
    /// </summary>
    /// <returns>Task List(ArtikelZusatzText</returns>
    public async Task<List<Core.Models.Stammdaten.ArtikelZusatzText>?> LoadAllArtikelZusatzAsync()
    {
        // The model type is written with its Core.Models.Stammdaten qualification because this
        // file imports no model namespace.
        return await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.ArtikelZusatzText>>("/api/v1/artikelzusatz");
    }

    /// <summary>
    /// ArtikelZusatzText speichern
    /// </summary>
    /// <param name="zusatzText">ArtikelZusatzText</param>
    public async Task SaveArtikelZusatzAsync(Core.Models.Stammdaten.ArtikelZusatzText zusatzText)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(zusatzText),
            Encoding.UTF8,
            "application/json");
        
        // A single text goes to the /save sub-route, while SaveArtikelZusatzListAsync posts a list
        // to the base route.
        var response = await _client.PostAsync("/api/v1/artikelzusatz/save", content);
        response.EnsureSuccessStatusCode();
    }
    
    public async Task SaveArtikelZusatzListAsync(List<Core.Models.Stammdaten.ArtikelZusatzText> zusatzTexte)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(zusatzTexte),
            Encoding.UTF8,
            "application/json");
        
        // The whole list is sent as one JSON array in a single request, and an empty list still
        // makes the call.
        var response = await _client.PostAsync("/api/v1/artikelzusatz", content);
        response.EnsureSuccessStatusCode();
    }
}
