/*
 * Fetches default settings for profil image creation and posts image requests to the remote API,
 * deserializing each reply into its model. Both calls use the injected HttpClient with relative
 * paths under its base address, and a non-success status surfaces as HttpRequestException.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Ringprofil;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Core.Models.RestResponse.Ringprofil;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services;

public class ProfilImageService : IProfilImageService
{
    private readonly ILogger<ProfilImageService> _logger;
    private readonly HttpClient _client;

    public ProfilImageService(ILogger<ProfilImageService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ProfilImageService created.");
    }

    public async Task<ProfilImageCreateSettings> GetDefaultSettingsAsync()
    {
      // GetFromJsonAsync reads with the web defaults, which match names case-insensitively, and
      // throws on a non-success status.
      return   await _client.GetFromJsonAsync<ProfilImageCreateSettings>("/api/v1/profilimage/settings/default");
        
    }

    public async Task<ProfilImageResponse> CreateImageAsync(ProfilImageRequest request)
    {
        // The request keeps its C# property names because it uses default serializer options,
        // unlike the reply, which is read with the shared options.
        var paraData = new StringContent(JsonSerializer.Serialize(request),
            Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v1/profilimage", paraData);


        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync();
        var result = await JsonSerializer.DeserializeAsync<ProfilImageResponse>(
            await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

        return result;
    }
}
