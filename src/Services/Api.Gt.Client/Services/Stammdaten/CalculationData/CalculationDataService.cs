/*
 * Client for the calculation endpoints, offering two existence checks and a listing of strings.
 * Each check POSTs its request as JSON, fails with HttpRequestException on a non-2xx status
 * through EnsureSuccessStatusCode, and reads a bare JSON boolean from the response. The listing is
 * a single GET, and the calls share no state.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Stammaten;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.CalculationData;

public class CalculationDataService : ICalculationDataService
{
    private readonly ILogger<CalculationDataService> _logger;
    private readonly HttpClient _client;

    public CalculationDataService(HttpClient client, ILogger<CalculationDataService> logger)
    {
        _client = client;
        _logger = logger;
        _logger.LogTrace("{ServiceName} created.", nameof(CalculationDataService));
    }

    public async Task<bool> KalkulationExistAsync(KalkulationExistsRestRequest request)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/calculation/exists", content);
        result.EnsureSuccessStatusCode();
        // The body must be JSON true or false, and anything else, including an empty body, makes
        // DeserializeAsync throw JsonException.
        return await JsonSerializer.DeserializeAsync<bool>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    /// <summary>
    /// Overload chosen by request type: a KalkulationLegierungExistsRestRequest goes to the
    /// legierung route, and a KalkulationExistsRestRequest goes to the plain exists route.
    /// </summary>
    public async Task<bool> KalkulationExistAsync(KalkulationLegierungExistsRestRequest request)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/calculation/legierung/exists", content);
        result.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<bool>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    /// <summary>
    /// Returns the strings as the server sends them, or null if the body is JSON null.
    /// </summary>
    public async Task<List<string>?> GetAllKalkulationArtikel()
    {
        return await _client.GetFromJsonAsync<List<string>>($"/api/v1/calculation");
    }
}
