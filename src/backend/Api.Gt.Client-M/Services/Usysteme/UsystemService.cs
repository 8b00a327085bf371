/*
 * Manages Usysteme on the remote API: it lists them, fetches one or just their names, saves one by
 * POST and deletes one by name. Names are escaped with Uri.EscapeDataString, in the path when
 * reading and in the query when deleting.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Usysteme;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Usysteme;

public class UsystemService : IUsystemService
{
    private readonly ILogger<UsystemService> _logger;
    private readonly HttpClient _client;

    public UsystemService(ILogger<UsystemService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemService created.");
    }

    public async Task<List<Usystem>> LoadUsystemeAsync()
    {
        return await _client.GetFromJsonAsync<List<Usystem>>("/api/v1/usystem");
        
    }

    public async Task<Usystem> LoadUsystemAsync(string name)
    {
        return await _client.GetFromJsonAsync<Usystem>($"/api/v1/usystem/{Uri.EscapeDataString(name)}");
        
    }

    public async Task<List<UsystemNameResponse>> LoadUsystemNames()
    {
        return await _client.GetFromJsonAsync<List<UsystemNameResponse>>($"/api/v1/usystem/usystemnames");
    }

    public async Task<Usystem> SaveUsystemAsync(Usystem usystem)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(usystem), Encoding.UTF8, "application/json");

        // The returned Usystem is the one deserialized from the server's reply, not the object
        // passed in.
        var response = await _client.PostAsync("/api/v1/usystem", paraData);
        response.EnsureSuccessStatusCode();
        var responseString = await response.Content.ReadAsStringAsync();

        var result = await JsonSerializer.DeserializeAsync<Usystem>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);

        return result;
    }

    public async Task<bool> DeleteUsystemAsync(string name)
    {
        // Unlike the other calls here, a non-success status returns false instead of throwing,
        // though transport errors from DeleteAsync still throw. Escaping keeps spaces and
        // ampersands inside the name value, so "A B&C" becomes "A%20B%26C".
        var response = await _client.DeleteAsync($"/api/v1/usystem?name={Uri.EscapeDataString(name)}");

        return response.IsSuccessStatusCode;
    }
}
