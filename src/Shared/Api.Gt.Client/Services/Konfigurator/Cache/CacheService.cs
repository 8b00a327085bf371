/*
 * Asks the server to clear its konfigurator caches with a GET request and reports only whether the
 * status code was a success.
 */
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Konfigurator.Cache
{
    public class CacheService : ICacheService
    {
        private readonly ILogger<CacheService> _logger;
        private readonly HttpClient _client;

        public CacheService(ILogger<CacheService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("CacheService created.");
        }

        public async Task<bool> ClearCacheAsync()
        {
            // A failure status gives false rather than an exception, and the response body is
            // never read.
            var response = await _client.GetAsync($"/api/v4/konfigurator/caches/clear");
            return response.IsSuccessStatusCode;
        }
    }
}
