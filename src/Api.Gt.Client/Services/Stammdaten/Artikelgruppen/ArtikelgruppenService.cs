/*
 * Fetches the list of Artikelgruppe records through an injected HttpClient and keeps no state
 * beyond the client and a logger.
 */
using System.Net.Http.Json;

namespace Api.Gt.Client.Services.Stammdaten.Artikelgruppen;

/// <summary>
/// Service für Artikelgruppen Verwaltung
/// </summary>
public class ArtikelgruppenService : IArtikelgruppenService
{
    private readonly ILogger<ArtikelgruppenService> _logger;
    private readonly HttpClient _client;

    public ArtikelgruppenService(ILogger<ArtikelgruppenService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("ArtikelgruppenService created.");
        _client = client;
    }

    /// <summary>
    /// Lade alle Artikelgruppen aus der DB
    /// </summary>
    /// <returns>Task List(Artikelgruppe)</returns>
    public async Task<List<Core.Models.Stammdaten.Artikelgruppe>?> LoadArtikelgruppenAsync()
    {
        // GetFromJsonAsync throws on a non-success status, so null here means only that the body
        // was JSON null.
        return await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.Artikelgruppe>>("/api/v1/artikelgruppen");
    }
}
