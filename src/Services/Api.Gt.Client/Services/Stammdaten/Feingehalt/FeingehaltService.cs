/*
 * Returns the Feingehalt list from a single GET with no caching, so each call goes to the server.
 * A non-2xx status makes GetFromJsonAsync throw HttpRequestException, and a JSON null body yields
 * null.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Stammdaten.Feingehalt;

public class FeingehaltService : IFeingehaltService
{
    private readonly ILogger<FeingehaltService> _logger;
    private readonly HttpClient _client;

    public FeingehaltService(ILogger<FeingehaltService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FeingehaltService created.");
    }

    public async Task<List<Core.Models.Stammdaten.Feingehalt>?> LoadAllFeingehalteAsync()
    {
        return await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.Feingehalt>>($"/api/v1/feingehalt");
    }
}
