/*
 * Reads Vertreter from the remote API through the injected HttpClient, either the full list or one
 * by number. A non-success status throws HttpRequestException.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Stammdaten.Vertreter;

public class VertreterService : IVertreterService
{
    private readonly ILogger<VertreterService> _logger;
    private readonly HttpClient _client;

    public VertreterService(ILogger<VertreterService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("VertreterService created.");
    }

    /// <summary>
    /// The type is fully qualified because, inside namespace
    /// Api.Gt.Client.Services.Stammdaten.Vertreter, the bare name Vertreter resolves to the
    /// namespace rather than to the model class.
    /// </summary>
    public async Task<List<Api.Core.Models.Stammdaten.Vertreter>> LoadVertreterAsync()
    {
        return await _client.GetFromJsonAsync<List<Api.Core.Models.Stammdaten.Vertreter>>("/api/v1/vertreter");
    }

    public async Task<Api.Core.Models.Stammdaten.Vertreter> LoadVertreterAsync(int vernr)
    {
        return await _client.GetFromJsonAsync<Api.Core.Models.Stammdaten.Vertreter>($"/api/v1/vertreter/{vernr}");
    }
}
