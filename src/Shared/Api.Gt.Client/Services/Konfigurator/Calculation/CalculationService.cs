/*
 * A typed HttpClient service. It posts a ring calculation request as UTF-8 JSON to the v4
 * calculation endpoint and returns the SimpleCalculationResult read from the reply. The path is
 * relative, so the injected HttpClient needs a BaseAddress.
 */
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Calculation
{
    public class CalculationService : ICalculationService
    {
        private readonly ILogger<CalculationService> _logger;
        private readonly HttpClient _client;

        public CalculationService(ILogger<CalculationService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("CalculationService created.");
        }

        public async Task<SimpleCalculationResult> CalculateKonfiRingAsync(V4KonfiRingCalculationRequest request)
        {
            // The request uses the default serializer options. JsonSettings.Options is applied
            // only when the response is read.
            var jsonContent = new StringContent(
                    JsonSerializer.Serialize(request),
                    Encoding.UTF8,
                    "application/json");

            var response = await _client.PostAsync($"/api/v4/konfigurator/calculation", jsonContent);
            // A non-success status throws HttpRequestException, so a failed calculation never
            // returns a result.
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<SimpleCalculationResult>(
                                 await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

        }
    }

}
