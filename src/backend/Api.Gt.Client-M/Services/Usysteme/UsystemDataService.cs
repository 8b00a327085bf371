/*
 * Fetches the data rows of one Usystem, chosen by name, as a list from the remote API.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Usysteme;

public class UsystemDataService : IUsystemDataService
{
    private readonly ILogger<UsystemDataService> _logger;
    private readonly HttpClient _client;

    public UsystemDataService(ILogger<UsystemDataService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemDataService created.");
    }

    public async Task<List<UsystemData>> LoadAllAsync(string name)
    {
        // EscapeDataString keeps the name a single path segment, so "A/B" becomes "A%2FB". A null
        // name throws ArgumentNullException before any request is sent.
        return await _client.GetFromJsonAsync<List<UsystemData>>($"/api/v1/usysteme/data/{Uri.EscapeDataString(name)}");
    }
}
