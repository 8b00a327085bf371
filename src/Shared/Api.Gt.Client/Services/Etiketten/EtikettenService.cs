/*
 * A typed HttpClient service. It posts a label print request as UTF-8 JSON to the v1 etiketten
 * endpoint and turns the reply into an EtikettenPrintResponse.
 */
using Api.Core.Models.RestRequests.Etiketten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Etiketten
{
    public class EtikettenService : IEtikettenService
    {
        private readonly ILogger<EtikettenService> _logger;
        private readonly HttpClient _client;

        public EtikettenService(ILogger<EtikettenService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("EtikettenService created.");
        }

        public async Task<EtikettenPrintResponse> CreateEtikettenAsync(EtikettenPrintRequest request)
        {


            // The request is serialized with the default JsonSerializer options. Only the response
            // below is read with JsonSettings.Options.
            var jsonContent = new StringContent(
                            JsonSerializer.Serialize(request),
                            Encoding.UTF8,
                            "application/json");

            var response = await _client.PostAsync($"/api/v1/etiketten/print/wae", jsonContent);
            // Any non-success status throws HttpRequestException before the body is read.
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<EtikettenPrintResponse>(
                    await response.Content.ReadAsStreamAsync(), JsonSettings.Options);


        }

    }
}
