/*
 * Reads, saves and deletes price list stone entries and lists the stone types through one injected
 * HttpClient. Reads go through GetFromJsonAsync and throw on a non-success status. The save throws
 * through EnsureSuccessStatusCode and returns the object read from the reply, while the delete
 * reports success as a bool. Stones are addressed by an integer type, plus a carat value for
 * deletion.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Preisliste;
using Api.Gt.Client.Settings;

namespace Api.Gt.Client.Services.Preisliste
{
    /// <summary>
    /// Service für die Preislisten-Stein-Verwaltung
    /// </summary>
    public class PreislistenSteinService : IPreislistenSteinService
    {
        private readonly ILogger<PreislistenSteinService> _logger;
        private readonly HttpClient _client;

        
        public PreislistenSteinService(HttpClient client, ILogger<PreislistenSteinService> logger)
        {
            _client = client;
            _logger = logger;
            _logger.LogTrace("PreislistenSteinService created.");
        }

        /// <summary>
        /// Lade alle verfügbaren Steine
        /// </summary>
        /// <returns>Liste aller Steine</returns>
        public async Task<List<Stein>?> LoadAllStonesAsync()
        {
            var stream = await  _client.GetFromJsonAsync<List<Stein>>("/api/v1/preisliste/steine");
            return stream;
        }

        /// <summary>
        /// Lade einen bestimmten Stein-Typ
        /// </summary>
        public async Task<List<Stein>?> LoadStonesByTypeAsync(int type)
        {
            // The type number becomes the last path segment, e.g. 2 requests
            // /api/v1/preisliste/steine/2.
            var stream = await _client.GetFromJsonAsync<List<Stein>>($"/api/v1/preisliste/steine/{type}");
            return stream;
        }

        /// <summary>
        /// Ersetze einen bestimmten Stein-Typ
        /// </summary>
        public async Task<Stein?> SaveStoneAsync(Stein stone)
        {
            var content = new StringContent(
                JsonSerializer.Serialize(stone),
                Encoding.UTF8,
                "application/json");

            // Posted to the collection route with no id in the path, so the body alone identifies
            // the stone.
            var response = await _client.PostAsync("/api/v1/preisliste/steine", content);
            response.EnsureSuccessStatusCode();
            
            var stream = await response.Content.ReadAsStreamAsync();
            
            // The reply is read with JsonSettings.Options, while the request above used default
            // serializer options.
            var value = await JsonSerializer.DeserializeAsync<Stein>(stream, JsonSettings.Options);
            
            return value;
        }
        
        /// <summary>
        /// Lösche einen bestimmten Stein-Typ
        /// </summary>
        public async Task<bool> DeleteStoneAsync(int type, double carat)
        {
            // FormattableString.Invariant formats carat with the invariant culture, so type 3 and
            // carat 0.5 give /api/v1/preisliste/steine/3/0.5 rather than 3/0,5 under a German
            // thread culture.
            var response = await _client.DeleteAsync(FormattableString.Invariant($"/api/v1/preisliste/steine/{type}/{carat}"));
            // A non-success status yields false rather than an exception.
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Lade alle verfügbaren Stein-Typen
        /// </summary>
        /// <returns>Liste aller Stein-Typen</returns>
        public async Task<List<SteinTyp>?> LoadAllStoneTypesAsync()
        {
            var stream = await _client.GetFromJsonAsync<List<SteinTyp>>("/api/v1/preisliste/steintypen");
            return stream;
        }
    }
}
