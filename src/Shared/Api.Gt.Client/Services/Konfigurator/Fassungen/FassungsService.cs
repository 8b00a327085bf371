/*
 * Calls the customer-scoped Fassung endpoints of the v4 configurator API through an injected
 * HttpClient to list, create, save and delete Fassungen. Create, save and delete call
 * EnsureSuccessStatusCode, so any non-2xx reply throws HttpRequestException. They then read a
 * Result envelope with the shared JsonSettings.Options. Listing reads a bare list through
 * GetFromJsonAsync instead. The client and logger are the only state kept, so the calls need no
 * particular order.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Fassungen
{
    public class FassungsService : IFassungsService
    {
        private readonly ILogger<FassungsService> _logger;
        private readonly HttpClient _client;

        public FassungsService(ILogger<FassungsService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("FassungsService created.");
        }

        public async Task<List<KonfiguratorFassungDto>> LoadFassungenForKundeAsync(int kundeid)
        {
            // GetFromJsonAsync throws HttpRequestException on a non-success status and returns
            // null when the body is the JSON literal null.
            return await _client.GetFromJsonAsync<List<KonfiguratorFassungDto>>(
                $"/api/v4/konfigurator/kunde/fassungen/{kundeid}");
        }

        public async Task<KonfiguratorFassungDto> AddFassungAsync(CreateKonfiguratorFassungRequest request)
        {
            var jsonContent = new StringContent(
                JsonSerializer.Serialize(request),
                Encoding.UTF8,
                "application/json");

            var response = await _client.PostAsync("/api/v4/konfigurator/kunde/fassungen/create", jsonContent);
            response.EnsureSuccessStatusCode();

            // The server wraps the created Fassung in a Result envelope, and only its Data is
            // handed back to the caller.
            var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorFassungDto>>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

            return result!.Data!;
        }

        public async Task<bool> SaveFassungenAsync(KonfiguratorFassungDto fassung)
        {
            var jsonContent = new StringContent(
                JsonSerializer.Serialize(fassung),
                Encoding.UTF8,
                "application/json");

            var response = await _client.PutAsync("/api/v4/konfigurator/kunde/fassungen/save", jsonContent);
            response.EnsureSuccessStatusCode();

            // The returned flag comes from the envelope's Data rather than from the HTTP status,
            // which was already checked above.
            var result = await JsonSerializer.DeserializeAsync<Result<bool>>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

            return result!.Data;
        }

        public async Task<bool> DeleteFassungAsync(int kundeId, int fassungId)
        {
            var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/fassungen/remove/{kundeId}/{fassungId}");
            response.EnsureSuccessStatusCode();

            // The non-generic Result carries no payload, so success is read from its Succeeded
            // flag.
            var result = await JsonSerializer.DeserializeAsync<Result>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

            return result.Succeeded;
        }
    }
}
