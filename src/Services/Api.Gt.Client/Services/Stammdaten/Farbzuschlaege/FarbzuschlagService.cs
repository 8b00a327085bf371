/*
 * Reads FarbZuschlag records by farbnr, by farbnr and breite, or all at once, and derives
 * WeissgoldZuschlag objects from the records of one farbnr. Each read is a single GET that throws
 * HttpRequestException on a non-2xx status.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Stammdaten.Farbzuschlaege;

public class FarbzuschlagService : IFarbzuschlagService
{
    private readonly ILogger<FarbzuschlagService> _logger;
    private readonly HttpClient _client;

    public FarbzuschlagService(ILogger<FarbzuschlagService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("StammdatenService created.");
    }

    public async Task<FarbZuschlag?> LoadFarbZuschlagAsync(int farbnr, double breite)
    {
        // FormattableString.Invariant formats breite with the invariant culture, so 2.5 gives
        // /api/v1/farbzuschlag/3/2.5 instead of 2,5 under a German culture.
        return await _client.GetFromJsonAsync<FarbZuschlag>(FormattableString.Invariant($"/api/v1/farbzuschlag/{farbnr}/{breite}"));
    }

    public async Task<List<FarbZuschlag>?> LoadFarbZuschlaegeAsync(int farbnr)
    {
        return await _client.GetFromJsonAsync<List<FarbZuschlag>>($"/api/v1/farbzuschlaege/{farbnr}");
    }

    public async Task<List<FarbZuschlag>?> LoadFarbZuschlaegeAsync()
    {
        return await _client.GetFromJsonAsync<List<FarbZuschlag>>($"/api/v1/farbzuschlaege");
    }

    public async Task<List<WeissgoldZuschlag>?> LoadAllWeissgoldZuschlaegeAsync()
    {
        // Reuses LoadFarbZuschlaegeAsync with farbnr 2, then copies only Breite and Zuschlag into
        // each WeissgoldZuschlag, keeping the order and count of the loaded list.
        var allFarbzuschlaege = await LoadFarbZuschlaegeAsync(2);
        return allFarbzuschlaege.Select(farbZuschlag => new WeissgoldZuschlag()
        {
            Breite = farbZuschlag.Breite,
            Zuschlag = farbZuschlag.Zuschlag,
        })
        .ToList();
    }
}
