/*
 * Client for a per-fassung metal blacklist on the v4 konfigurator API. It loads the entries for a
 * fassung, adds a fassung and metal pair, and removes an entry by its own id. Each reply comes
 * wrapped in a Result envelope. When Succeeded is false, the first message is thrown as a plain
 * Exception. Otherwise the method returns Data.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.FassungenMetallBlacklist
{
    public class FassungenMetallBlacklistService : IFassungenMetallBlacklistService
    {
        private readonly ILogger<FassungenMetallBlacklistService> _logger;
        private readonly HttpClient _client;

        public FassungenMetallBlacklistService(ILogger<FassungenMetallBlacklistService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("FassungenMetallBlacklistService created.");
        }

        public async Task<List<KonfiguratorFassungMetallBlacklistItemDto>> LoadFassungMetallBlacklistItemsAsync(int fassungId)
        {
            // GetFromJsonAsync throws on a non-success status. It reads with the web-default JSON
            // options, not JsonSettings.Options.
            var response = await _client.GetFromJsonAsync<Result<List<KonfiguratorFassungMetallBlacklistItemDto>>>(
                $"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{fassungId}");

            if (!response.Succeeded)
            {
                // If the first message is null, the ?? gives the exception an empty message.
                throw new Exception(response.Messages[0] ?? "");
            }

            return response.Data;
        }

        public async Task<int> AddFassungMetallBlacklistItemsAsync(int fassungId, int metallId)
        {

            // No status check happens here, so the outcome rests only on the envelope's Succeeded
            // flag in the reply body.
            var response = await _client.PostAsync(
                $"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{fassungId}/{metallId}", null);

            var result = await JsonSerializer.DeserializeAsync<Result<int>>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

            if (!result.Succeeded)
            {
                throw new Exception(result.Messages[0] ?? "");
            }

            return result.Data;
        }

        /// <summary>
        /// Removes by the entry id alone, not by fassung and metal.
        /// </summary>
        public async Task<bool> RemoveFassungMetallBlacklistItemsAsync(int id)
        {

            var response = await _client.DeleteAsync(
                $"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{id}");
            // Here an error status throws HttpRequestException before the envelope is read.
            response.EnsureSuccessStatusCode();

            var result = await JsonSerializer.DeserializeAsync<Result<bool>>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

            if (!result.Succeeded)
            {
                throw new Exception(result.Messages[0] ?? "");
            }

            return result.Data;
        }
    }
}
