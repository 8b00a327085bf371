/*
 * Fetches a single BeschreibungsKatalog by bknr through an injected HttpClient.
 */
using System.Net.Http.Json;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Artikelbeschreibung;

/// <summary>
/// Service für Artikel Beschreibungen
/// </summary>
public class ArtikelBeschreibungService : IArtikelBeschreibungService
{
    private readonly ILogger<ArtikelBeschreibungService> _logger;
    private readonly HttpClient _client;

    public ArtikelBeschreibungService(ILogger<ArtikelBeschreibungService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("ArtikelBeschreibungService created.");
        _client = client;
    }

    /// <summary>
    /// Lade BeschreibungsKatalog By BKNR
    /// </summary>
    /// <param name="bknr">BKNR</param>
    /// <returns>BeschreibungsKatalog</returns>
    public async Task<BeschreibungsKatalog?> LoadBeschreibungByIdAsync(int bknr)
    {
        // bknr forms the last path segment, e.g. 12 requests
        // /api/v1/ArtikelBeschreibung/beschreibung/12; a non-success status throws and a JSON null
        // body returns null.
        return await _client.GetFromJsonAsync<BeschreibungsKatalog>($"/api/v1/ArtikelBeschreibung/beschreibung/{bknr}");
    }
}
