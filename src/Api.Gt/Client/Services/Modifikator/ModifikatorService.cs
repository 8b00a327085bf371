/*
 * Wraps a remote HTTP API for articles, variants, their discs, settings, stones, notches, files,
 * render files, surface configs, profile groups and facon prices as typed async calls over one
 * injected HttpClient. Each method builds a route under "/api/v1/", sends an optional JSON body,
 * and maps the response in one of three ways. Load methods parse the body with GetFromJsonAsync.
 * Add, create and save methods call EnsureSuccessStatusCode and then deserialize the body. Delete,
 * update and check methods return only whether the status was 2xx. The class keeps no state
 * between calls, so it needs no particular call order.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;
using Api.Core.Models.Modifikator.RestResponse;
using Api.Gt.Client.Settings;
using Duende.AccessTokenManagement;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Modifikator
{
    /// <summary>
    /// Besides the logger, the only shared member is the HttpClient, whose send methods can run
    /// concurrently, so one instance can serve parallel callers.
    /// </summary>
    public class ModifikatorService : IModifikatorService
    {
        private readonly ILogger<ModifikatorService> _logger;
        private readonly HttpClient _client;

        /// <summary>
        /// Base address, headers and handlers come from whoever builds the HttpClient. This class
        /// never disposes it, so its lifetime stays with that owner. Only this constructor writes
        /// to the logger; the requests themselves are not logged.
        /// </summary>
        public ModifikatorService(ILogger<ModifikatorService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("ModifikatorService created.");
        }

        #region ARTIKEL

        /// <summary>
        /// GetFromJsonAsync throws HttpRequestException for any non-2xx status, so a missing
        /// article surfaces as an exception, not as null. Null comes back only when the body is the
        /// JSON literal null. For id 42 the route is "/api/v1/modifikator/artikel/42".
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelAsync(int id)
        {
            return await _client.GetFromJsonAsync<ArtikelDto>($"/api/v1/modifikator/artikel/{id}");
        }

        /// <summary>
        /// Same DTO type as LoadArtikelAsync, but the extra "simple" segment selects a different
        /// server route. Its error handling matches LoadArtikelAsync.
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelSimpleAsync(int id)
        {
            return await _client.GetFromJsonAsync<ArtikelDto>($"/api/v1/modifikator/artikel/simple/{id}");

        }

        /// <summary>
        /// The article id is placed after the "preisliste" segment. The result is parsed into the
        /// same ArtikelDto as the other load methods.
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelForPreislisteAsync(int id)
        {
            return await _client.GetFromJsonAsync<ArtikelDto>($"/api/v1/modifikator/artikel/preisliste/{id}");
        }

        /// <summary>
        /// Looks up by article number instead of numeric id. The number travels in a JSON body, so
        /// characters such as "/" or spaces in it need no URL escaping.
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelFromArtnrAsync(string artikelnummer)
        {
            var request = new LoadArtikelFromArtnrRequest()
            {
                Artikelnummer = artikelnummer
            };

            // The request is written with the serializer's default options, while the response
            // below is read with JsonSettings.Options. Changing one set of options does not affect
            // the other direction.
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync("/api/v1/modifikator/artikel", content);
            // Any non-2xx status throws HttpRequestException here, before any deserialization.
            response.EnsureSuccessStatusCode();
            var body = await response.Content.ReadAsStringAsync();

            // An empty body makes DeserializeAsync throw JsonException. A body of JSON null yields
            // a null result.
            return await JsonSerializer.DeserializeAsync<ArtikelDto>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Same request shape as LoadArtikelFromArtnrAsync, posted to the "simple" route. Status
        /// and parsing behave the same way.
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelFromArtnrSimpleAsync(string artikelnummer)
        {
            var request = new LoadArtikelFromArtnrRequest()
            {
                Artikelnummer = artikelnummer
            };

            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync("/api/v1/modifikator/artikel/simple", content);
            response.EnsureSuccessStatusCode();
            var body = await response.Content.ReadAsStringAsync();

            return await JsonSerializer.DeserializeAsync<ArtikelDto>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The argument is a file id, not an article id. It is placed after the "fromfile" segment,
        /// and the server resolves which article to return.
        /// </summary>
        public async Task<ArtikelDto?> LoadArtikelFromFileIdAsync(int fileId)
        {
            return await _client.GetFromJsonAsync<ArtikelDto>($"/api/v1/modifikator/artikel/fromfile/{fileId}");
        }

        /// <summary>
        /// Returns the full list from the "list" route. A non-2xx status throws, and a JSON null
        /// body returns null.
        /// </summary>
        public async Task<List<ModifizierbareArtikelResponse>?> ListArtikelAsync()
        {
            return await _client.GetFromJsonAsync<List<ModifizierbareArtikelResponse>>(
                "/api/v1/modifikator/artikel/list");
        }

        /// <summary>
        /// Same element type as ListArtikelAsync, read from the "list/active" route instead.
        /// </summary>
        public async Task<List<ModifizierbareArtikelResponse>?> ListArtikelActiveAsync()
        {
            return await _client.GetFromJsonAsync<List<ModifizierbareArtikelResponse>>(
                "/api/v1/modifikator/artikel/list/active");
        }

        /// <summary>
        /// The answer comes only from the status code, and the body is never read. A 404 and a 500
        /// both yield false, while transport failures such as timeouts still throw.
        /// </summary>
        public async Task<bool> CheckIfArtikelExistsAsync(string artikelnummer)
        {
            var request = new CheckArtikelRequest()
            {
                Artikelnummer = artikelnummer
            };

            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PostAsync("/api/v1/modifikator/artikel/check", content);

            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// The response body is parsed back into the same request type, so the caller receives the
        /// server's version of the create data.
        /// </summary>
        public async Task<CreateConfiArtikelRequest?> CreateConfiArtikelAsync(CreateConfiArtikelRequest request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/create", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<CreateConfiArtikelRequest>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The body of the response is ignored, and the method reports only success or failure.
        /// Values the server changes while saving are not returned, so seeing them requires another
        /// LoadArtikelAsync call.
        /// </summary>
        public async Task<bool> SaveArtikelAsync(ArtikelDto artikel)
        {
            var json = JsonSerializer.Serialize(artikel);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/save", content);

            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// No exception is raised for a failed status. Any non-2xx, including an id that does not
        /// exist, turns into false.
        /// </summary>
        public async Task<bool> DeleteArtikelAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        #endregion

        #region VARIANTEN

        /// <summary>
        /// Reads one variant from the plural "varianten" route. A non-2xx status throws.
        /// </summary>
        public async Task<VarianteDto?> LoadVarianteAsync(int id)
        {
            return await _client.GetFromJsonAsync<VarianteDto>($"/api/v1/modifikator/varianten/{id}");
        }

        /// <summary>
        /// The response body must be the JSON literal true or false. A null or any other token
        /// makes deserialization into bool throw JsonException, and a non-2xx status throws
        /// HttpRequestException.
        /// </summary>
        public async Task<bool> IsFileInUseAsync(int fileid)
        {
            return await _client.GetFromJsonAsync<bool>($"/api/v1/modifikator/varianten/renderfiles/{fileid}");
        }

        /// <summary>
        /// Creation posts to the bare "varianten" collection route. The variant returned is the one
        /// the server parsed back, not the argument object.
        /// </summary>
        public async Task<VarianteDto?> CreateVarianteAsync(VarianteDto variante)
        {
            var json = JsonSerializer.Serialize(variante);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PostAsync($"/api/v1/modifikator/varianten", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VarianteDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        
        /// <summary>
        /// Unlike CreateVarianteAsync, this uses PUT, returns only the status as a bool, and never
        /// throws on a failed status.
        /// </summary>
        public async Task<bool> UpdateVarianteAsync(VarianteDto variante)
        {
            var json = JsonSerializer.Serialize(variante);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PutAsync($"/api/v1/modifikator/varianten/save", content);

            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// This is the same "varianten/{id}" path that LoadVarianteAsync reads from; only the HTTP
        /// verb, DELETE instead of GET, tells the server to remove it.
        /// </summary>
        public async Task<bool> DeleteVarianteAsync(int variantid)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/varianten/{variantid}");
            return response.IsSuccessStatusCode;
        }
        #endregion

        #region IMPORTING
        /// <summary>
        /// The whole import request is posted as JSON. The response is parsed as the resulting
        /// ArtikelDto, and a non-2xx status throws before parsing.
        /// </summary>
        public async Task<ArtikelDto?> ImportArtikelAsync(ImportArtikelDataRequest request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/import", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<ArtikelDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        #endregion

        #region OBERFLAECHENCONFIG

        /// <summary>
        /// GET on the "oberflaechenconfig" route lists the configs. SaveOberflaechenConfig posts to
        /// the same route, and only the verb differs.
        /// </summary>
        public async Task<List<OberflaechenConfigDto>?> LoadOberflaechenConfigsAsync()
        {
            return await _client.GetFromJsonAsync<List<OberflaechenConfigDto>>(
                $"/api/v1/modifikator/oberflaechenconfig");
        }

        /// <summary>
        /// Fetches one config by id. A non-2xx status throws, and a JSON null body returns null.
        /// </summary>
        public async Task<OberflaechenConfigDto?> LoadOberflaechenConfigByIdAsync(int id)
        {
            return await _client.GetFromJsonAsync<OberflaechenConfigDto>(
                $"/api/v1/modifikator/oberflaechenconfig/{id}");
        }

        /// <summary>
        /// Saves with POST, not PUT. The config comes back as the server returned it, and a non-2xx
        /// status throws.
        /// </summary>
        public async Task<OberflaechenConfigDto?> SaveOberflaechenConfig(OberflaechenConfigDto cfg)
        {
            var json = JsonSerializer.Serialize(cfg);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync("/api/v1/modifikator/oberflaechenconfig", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<OberflaechenConfigDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        #endregion
        
        #region SCHEIBE
        
        /// <summary>
        /// Within the disc, setting and notch regions, add methods use POST on an "add" route, save
        /// methods use PUT on a "save" route, and delete methods use DELETE with the id in the
        /// path. Add and save return the server's DTO and throw on a failed status.
        /// </summary>
        public async Task<ArtikelScheibeDto?> AddScheibeToArtikelAsync(ArtikelScheibeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/scheiben/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<ArtikelScheibeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Returns false instead of throwing when the server answers with a non-2xx status.
        /// </summary>
        public async Task<bool> DeleteArtikelScheibeAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/scheiben/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Updates with PUT on the "save" route. The disc is returned as the server sent it back.
        /// </summary>
        public async Task<ArtikelScheibeDto?> SaveArtikelScheibeAsync(ArtikelScheibeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/artikel/scheiben/save", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<ArtikelScheibeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Variant routes in this region use the singular segment "variante". The VARIANTEN region
        /// uses "varianten" and the file routes use "variant", so each spelling must be kept when
        /// routes are copied between regions.
        /// </summary>
        public async Task<VariantScheibeDto?> AddScheibeToVarianteAsync(VariantScheibeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/variante/scheiben/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<VariantScheibeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Uses PUT, like SaveArtikelScheibeAsync, but on the "variante" route. A non-2xx status
        /// throws before parsing.
        /// </summary>
        public async Task<VariantScheibeDto?> SaveVariantScheibeAsync(VariantScheibeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/variante/scheiben/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VariantScheibeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Any non-2xx status yields false. Only transport errors throw.
        /// </summary>
        public async Task<bool> DeleteVariantScheibeAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/variante/scheiben/delete/{id}");
            return response.IsSuccessStatusCode;
        }
        #endregion

        #region FASSUNG
        /// <summary>
        /// Settings follow the same add/save/delete pattern as discs, under the "fassungen"
        /// segment.
        /// </summary>
        public async Task<ArtikelFassungDto?> AddFassungToArtikelAsync(ArtikelFassungDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/fassungen/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<ArtikelFassungDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The setting id goes into the path. A failed status returns false.
        /// </summary>
        public async Task<bool> DeleteArtikelFassungAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/fassungen/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Sends the setting with PUT and returns the server's copy. A non-2xx status throws.
        /// </summary>
        public async Task<ArtikelFassungDto?> SaveArtikelFassungAsync(ArtikelFassungDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/artikel/fassungen/save", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<ArtikelFassungDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The stone route carries no setting id, so the serialized request body is the only data
        /// sent that can tie the stone to a setting.
        /// </summary>
        public async Task<ArtikelSteinDto?> AddSteinToFassungAsync(ArtikelSteinDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/fassungen/stein/add", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<ArtikelSteinDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Stones are saved with PUT under "fassungen/stein/save". The result is the server's
        /// version.
        /// </summary>
        public async Task<ArtikelSteinDto?> SaveArtikelSteinAsync(ArtikelSteinDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/artikel/fassungen/stein/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<ArtikelSteinDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The stone id alone identifies the stone to delete. The status becomes the bool result.
        /// </summary>
        public async Task<bool> DeleteArtikelSteinAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/fassungen/stein/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Same pattern as AddFassungToArtikelAsync, on the "variante/fassungen" route.
        /// </summary>
        public async Task<VariantFassungDto?> AddFassungToVarianteAsync(VariantFassungDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/variante/fassungen/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<VariantFassungDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// A failed status returns false instead of throwing.
        /// </summary>
        public async Task<bool> DeleteVariantFassungAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/variante/fassungen/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Uses PUT on the variant setting's "save" route. A non-2xx status throws.
        /// </summary>
        public async Task<VariantFassungDto?> SaveVariantFassungAsync(VariantFassungDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/variante/fassungen/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VariantFassungDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// As with AddSteinToFassungAsync, the route has no setting id, so the request body carries
        /// everything the server receives about the stone.
        /// </summary>
        public async Task<VariantSteinDto?> AddSteinToVariantFassungAsync(VariantSteinDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/variante/fassungen/stein/add", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VariantSteinDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Uses PUT under "variante/fassungen/stein/save". Error handling and return follow the
        /// other save methods.
        /// </summary>
        public async Task<VariantSteinDto?> SaveVariantSteinAsync(VariantSteinDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/variante/fassungen/stein/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VariantSteinDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        
        /// <summary>
        /// The variant stone id goes into the path. Any non-2xx status yields false.
        /// </summary>
        public async Task<bool> DeleteVariantSteinAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/variante/fassungen/stein/delete/{id}");
            return response.IsSuccessStatusCode;
        }
        #endregion

        #region KERBE

        /// <summary>
        /// Notches follow the same add/save/delete pattern, under the "kerben" segment.
        /// </summary>
        public async Task<ArtikelKerbeDto?> AddKerbeToArtikelAsync(ArtikelKerbeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/kerben/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<ArtikelKerbeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        
        /// <summary>
        /// Uses PUT on the article notch "save" route and parses the returned notch.
        /// </summary>
        public async Task<ArtikelKerbeDto?> SaveArtikelKerbeAsync(ArtikelKerbeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/artikel/kerben/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<ArtikelKerbeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// A failed status returns false.
        /// </summary>
        public async Task<bool> DeleteArtikelKerbeAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/kerben/delete/{id}");
            return response.IsSuccessStatusCode;
        }
        
        /// <summary>
        /// Same as AddKerbeToArtikelAsync, but routed through "variante/kerben".
        /// </summary>
        public async Task<VariantKerbeDto?> AddKerbeToVarianteAsync(VariantKerbeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/variante/kerben/add", content);
            response.EnsureSuccessStatusCode();

            return await System.Text.Json.JsonSerializer.DeserializeAsync<VariantKerbeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        
        /// <summary>
        /// Uses PUT, and a non-2xx status throws before the response is parsed.
        /// </summary>
        public async Task<VariantKerbeDto?> SaveVariantKerbeAsync(VariantKerbeDto request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PutAsync($"/api/v1/modifikator/variante/kerben/save", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<VariantKerbeDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Only transport errors throw. A non-2xx status becomes false.
        /// </summary>
        public async Task<bool> DeleteVariantKerbeAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/variante/kerben/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        #endregion

        #region FILES

        /// <summary>
        /// This route has no article segment and removes a file by its id alone. Files attached to
        /// variants are removed through DeleteVariantFileAsync and its "variant/files" route
        /// instead.
        /// </summary>
        public async Task<bool> DeleteFileAsync(int fileId)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/files/delete/{fileId}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// The article id goes into the path and the file metadata into the body. For artikelId 5
        /// the POST goes to "/api/v1/modifikator/files/add/5". The stored file comes back from the
        /// server, and a non-2xx status throws.
        /// </summary>
        public async Task<FileDto?> AddFileToArtikelAsync(FileDto file, int artikelId)
        {
            var json = JsonSerializer.Serialize(file);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/files/add/{artikelId}", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<FileDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        
        /// <summary>
        /// Here the segment is "variant", not "variante" or "varianten". The variant id goes into
        /// the path.
        /// </summary>
        public async Task<FileDto?> AddFileToVarianteAsync(FileDto file, int variantid)
        {
            var json = JsonSerializer.Serialize(file);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/variant/files/add/{variantid}", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<FileDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// Targets the "variant/files" route, so the id is sent to a different endpoint than
        /// DeleteFileAsync uses.
        /// </summary>
        public async Task<bool> DeleteVariantFileAsync(int fileid)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/variant/files/delete/{fileid}");
            return response.IsSuccessStatusCode;
        }
        
        #endregion

        #region RENDERFILES

        /// <summary>
        /// The article id is in the path and the render file model is in the body. The server's
        /// stored model comes back.
        /// </summary>
        public async Task<ArtikelRenderFileModelDto?> AddRenderFileToArtikelAsync(ArtikelRenderFileModelDto file, int artikelid)
        {
            var json = JsonSerializer.Serialize(file);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/artikel/renderfiles/add/{artikelid}", content);
            response.EnsureSuccessStatusCode();

            return await JsonSerializer.DeserializeAsync<ArtikelRenderFileModelDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The path needs both ids, file id first. For fileid 7 and artikelid 3 the route is
        /// "renderfiles/delete/7/3", so swapping the arguments addresses a different pair.
        /// </summary>
        public async Task<bool> DeleteRenderFileAsync(int fileid, int artikelid)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/artikel/renderfiles/delete/{fileid}/{artikelid}");
            return response.IsSuccessStatusCode;
        }
        #endregion

        #region PROFILES

        /// <summary>
        /// Profile routes live under "/api/v1/groupedprofiles" rather than "modifikator", though
        /// they go through the same client and base address.
        /// </summary>
        public async Task<List<ProfileGroupDto>?> LoadProfileGroupsAsync()
        {
            return await _client.GetFromJsonAsync<List<ProfileGroupDto>>($"/api/v1/groupedprofiles/groups");
        }

        /// <summary>
        /// Posts the new group to "groups/create" and returns the server's copy. A non-2xx status
        /// throws.
        /// </summary>
        public async Task<ProfileGroupDto?> CreateProfileGroupAsync(ProfileGroupDto dto)
        {
            var json = JsonSerializer.Serialize(dto);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/groupedprofiles/groups/create", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<ProfileGroupDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// A failed status returns false instead of throwing.
        /// </summary>
        public async Task<bool> DeleteProfileGroupAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/groupedprofiles/groups/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// The id goes into the plural "groupitems" route, and a list comes back. Saving and
        /// deleting use the singular "groupitem" routes below.
        /// </summary>
        public async Task<List<ProfileGroupItemDto>?> LoadProfileGroupItemsAsync(int id)
        {
            return await _client.GetFromJsonAsync<List<ProfileGroupItemDto>>($"/api/v1/groupedprofiles/groupitems/{id}");
        }

        /// <summary>
        /// Saving uses POST, not PUT, and returns the stored item.
        /// </summary>
        public async Task<ProfileGroupItemDto?> SaveProfileGroupItemAsync(ProfileGroupItemDto dto)
        {
            var json = JsonSerializer.Serialize(dto);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/groupedprofiles/groupitem/save", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<ProfileGroupItemDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }

        /// <summary>
        /// The item id is placed after "groupitem/delete". The status becomes the bool result.
        /// </summary>
        public async Task<bool> DeleteProfileGroupItemAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/groupedprofiles/groupitem/delete/{id}");
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Unlike CheckIfArtikelExistsAsync, the answer is read from the response body, and a
        /// non-2xx status throws instead of meaning false. The body must be a JSON true or false.
        /// </summary>
        public async Task<bool> ExistProfileGroupAsync(SimpleStringRequest request)
        {
            var json = JsonSerializer.Serialize(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/groupedprofiles/groups/exist", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<bool>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        }
        #endregion

        #region FACON

        /// <summary>
        /// The nullable type argument behaves like a non-nullable List here. A non-2xx status
        /// throws, and a JSON null body returns null.
        /// </summary>
        public async Task<List<VariantFaconDto>?> LoadFaconPreiseAsync()
        {
            return await _client.GetFromJsonAsync<List<VariantFaconDto>?>($"/api/v1/modifikator/facon");
        }
        
        /// <summary>
        /// Posts to the same "facon" route that LoadFaconPreiseAsync reads with GET. The saved
        /// price is returned as the server sent it.
        /// </summary>
        public async Task<VariantFaconDto?> SaveFaconPreisAsync(VariantFaconDto facon)
        {
            var json = JsonSerializer.Serialize(facon);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _client.PostAsync($"/api/v1/modifikator/facon", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<VariantFaconDto>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);   
        }

        /// <summary>
        /// The id is appended directly to the "facon" route with no "delete" segment. Any non-2xx
        /// status yields false.
        /// </summary>
        public async Task<bool> DeleteFaconPreisAsync(int id)
        {
            var response = await _client.DeleteAsync($"/api/v1/modifikator/facon/{id}");
            return response.IsSuccessStatusCode;
        }
        #endregion
    }
}
