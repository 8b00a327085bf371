/*
 * Loads every MetallFarbe with one GET. GetFromJsonAsync throws HttpRequestException on a non-2xx
 * status and yields null for a JSON null body.
 */
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;

namespace Api.Gt.Client.Services.Stammdaten.Farben;

public class FarbenService : IFarbenService
{
    private readonly ILogger<FarbenService> _logger;
    private readonly HttpClient _client;

    public FarbenService(ILogger<FarbenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("StammdatenService created.");
    }

    public async Task<List<MetallFarbe>?> LoadAllFarbenAsync()
    {
        return await _client.GetFromJsonAsync<List<MetallFarbe>>($"/api/v1/farben");
    }
}
