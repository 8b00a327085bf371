/*
 * Groups the client calls for Rohling weight calculation, per-customer Rohling configurations,
 * MetallRohlinge and MetallBasis data, SteinPreis entries and stone types, the Meldung,
 * RohlingOrder handling and the RohlingUmsatzUebersichtDto. All of them go through one injected
 * HttpClient. Each method is a single request with no shared state, so calls can come in any
 * order. Reads use GetFromJsonAsync and throw on a non-success status. Writes serialize their
 * argument with default options and mostly throw through EnsureSuccessStatusCode, reading any
 * reply with JsonSettings.Options; SaveMetallAsync and SaveMetallBasisAsync return a success flag
 * instead.
 */
using System.Text;
using System.Text.Json;
using Api.Core.Models.RestRequests.Rohlinge;
using Api.Gt.Client.Settings;
using Api.Core.Models.RestResponse.Preisliste;
using System.Net.Http.Json;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Rohlinge;
using Api.Core.Models.Stammdaten;
namespace Api.Gt.Client.Services.Rohlinge;

/// <summary>
/// Service zur Berechnung von Rohlingsgewichten
/// </summary>
public class RohlingService : IRohlingService
{
    private readonly ILogger<RohlingService> _logger;
    private readonly HttpClient _client;

    public RohlingService(ILogger<RohlingService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("RohlingService created.");
        _client = client;
    }

    /// <summary>
    /// Berechnung des Rohlingsgewichts
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<CalculationResultGewicht> CalculateRohlingAsync(RohlingCalculationRequest request)
    {
        // Serialized with default options; only the reply below is read with JsonSettings.Options.
        var content = new StringContent(
            JsonSerializer.Serialize(request),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/rohling/calculation", content);
        // A non-2xx status throws HttpRequestException before the body is read.
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        // Deserializes straight from the response stream without first reading it into a string.
        return await JsonSerializer.DeserializeAsync<CalculationResultGewicht>(stream, JsonSettings.Options);
    }
    
    /// <summary>
    /// Loads the configuration without a customer number; LoadRohlingConfigForKundeAsync appends
    /// kdnr to the same route.
    /// </summary>
    public async Task<ConfigRohlinge?> LoadRohlingConfigAsync()
    {
        return await _client.GetFromJsonAsync<ConfigRohlinge>("/api/v1/rohlingeconfig/rohlinge/config");
    }
    
    /// <summary>
    /// Lade ConfigRohlinge für Kunde
    /// </summary>
    /// <param name="kdnr">Kundennr</param>
    /// <returns>ConfigRohlinge</returns>
    public async Task<ConfigRohlinge?> LoadRohlingConfigForKundeAsync(int kdnr)
    {
        // kdnr becomes the last path segment, e.g. 1234 requests
        // /api/v1/rohlingeconfig/rohlinge/config/1234.
        return await _client.GetFromJsonAsync<ConfigRohlinge>($"/api/v1/rohlingeconfig/rohlinge/config/{kdnr}");
    }
    
    /// <summary>
    /// Lade alle ConfigIds
    /// </summary>
    /// <returns>List of ConfigId</returns>
    public async Task<List<ConfigId>?> LoadIdsAsync()
    {
        // Shares the config/ prefix with the per-customer route; the literal ids segment selects
        // this list instead of a customer number.
        return await _client.GetFromJsonAsync<List<ConfigId>>("/api/v1/rohlingeconfig/rohlinge/config/ids");
    }
    
    /// <summary>
    /// Speichere ConfigRohlinge
    /// </summary>
    /// <param name="cfg">ConfigRohlinge</param>
    /// <returns>ConfigRohlinge</returns>
    public async Task<ConfigRohlinge> SaveRohlingConfigAsync(ConfigRohlinge cfg)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(cfg),
            Encoding.UTF8,
            "application/json");

        // The only PUT in this service, while the other saves POST; the configuration is then read
        // back from the reply.
        var response = await _client.PutAsync("/api/v1/rohlingeconfig/rohlinge/config", content);
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        return await JsonSerializer.DeserializeAsync<ConfigRohlinge>(stream, JsonSettings.Options);
    }
    
    /// <summary>
    /// Returns nothing, so success is signalled only by the absence of an exception from
    /// EnsureSuccessStatusCode.
    /// </summary>
    public async Task CreateConfigAsync(CreateRohlingKundeRequest request)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/rohlingeconfig/rohlinge/config/create", content);
        response.EnsureSuccessStatusCode();
    }
    
    public async Task DeleteConfigAsync(int kdnr)
    {
        // Deletes under the kunde route, not the config route used for loading; a non-success
        // status throws.
        var response = await _client.DeleteAsync($"/api/v1/rohlingeconfig/rohlinge/kunde/{kdnr}");
        response.EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Lade alle Metalle Rohlinge aus der DB
    /// </summary>
    /// <returns>List of MetallRohlinge</returns>
    public async Task<List<MetallRohlinge>?> LoadMetalleAsync()
    {
        return await _client.GetFromJsonAsync<List<MetallRohlinge>>("/api/v1/RohlingeMetall/rohlinge/metalle");
    }

    /// <summary>
    /// Lade Metall Rohling Id
    /// </summary>
    /// <param name="id">Id</param>
    /// <returns>MetallRohlinge</returns>
    public async Task<MetallRohlinge?> LoadMetallAsync(int id)
    {
        return await _client.GetFromJsonAsync<MetallRohlinge>($"/api/v1/RohlingeMetall/rohlinge/metall/{id}");
    }

    /// <summary>
    /// Speichere MetallRohlinge
    /// </summary>
    /// <param name="metall">MetallRohlinge</param>
    /// <returns>Boolean ob erfolgreich</returns>
    public async Task<bool> SaveMetallAsync(MetallRohlinge metall)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(metall),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/RohlingeMetall/rohlinge/metall", content);
        // Returns false on a non-success status instead of throwing, unlike SaveSteinAsync and
        // SaveMeldungAsync.
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// Lade Metall Basis
    /// </summary>
    /// <returns>MetallBasis</returns>
    public async Task<MetallBasis?> LoadMetallBasisAsync()
    {
        return await _client.GetFromJsonAsync<MetallBasis>("/api/v1/RohlingeMetall/rohlinge/basis");
    }

    /// <summary>
    /// Speichere MetallBasis
    /// </summary>
    /// <param name="basis">MetallBasis</param>
    /// <returns>Boolean ob erfolgreich</returns>
    public async Task<bool> SaveMetallBasisAsync(MetallBasis basis)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(basis),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/RohlingeMetall/rohlinge/basis", content);
        // Same bool contract as SaveMetallAsync: failure is reported, not thrown.
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// Lade alle Stein Preise
    /// </summary>
    /// <returns>List of SteinPreis</returns>
    public async Task<List<SteinPreis>?> LoadSteineAsync()
    {
        return await _client.GetFromJsonAsync<List<SteinPreis>>("/api/v1/rohlinge/steine");
    }

    /// <summary>
    /// Lade Stein Typ by Id
    /// </summary>
    /// <param name="id">Id</param>
    /// <returns>SteinPreis</returns>
    public async Task<SteinPreis?> LoadSteinAsync(int id)
    {
        return await _client.GetFromJsonAsync<SteinPreis>($"/api/v1/rohlinge/steine/{id}");
    }

    /// <summary>
    /// Lade Steine By SteinTyp
    /// </summary>
    /// <param name="type">Typ</param>
    /// <returns>List of SteinPreis</returns>
    public async Task<List<SteinPreis>?> LoadSteineByTypeAsync(int type)
    {
        // The typ segment separates this route from the by-id one, e.g. type 2 requests
        // /api/v1/rohlinge/steine/typ/2 while id 2 requests /api/v1/rohlinge/steine/2.
        return await _client.GetFromJsonAsync<List<SteinPreis>>($"/api/v1/rohlinge/steine/typ/{type}");
    }

    /// <summary>
    /// Lade alle SteinTypen
    /// </summary>
    /// <returns>List of SteinTyp</returns>
    public async Task<List<Core.Models.Stammdaten.SteinTyp>?> LoadSteinTypenAsync()
    {
        // The qualified name pins the type to the Stammdaten namespace, so it does not depend on
        // which imported namespace a bare SteinTyp would resolve to.
        return await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.SteinTyp>>("/api/v1/rohlinge/steine/types");
    }

    /// <summary>
    /// Speicher Stein
    /// </summary>
    /// <param name="stein">SteinPreis</param>
    /// <returns>SteinPreis</returns>
    public async Task<SteinPreis> SaveSteinAsync(SteinPreis stein)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(stein),
            Encoding.UTF8,
            "application/json");

        // Posts to the collection route and returns the SteinPreis read back from the reply.
        var response = await _client.PostAsync("/api/v1/rohlinge/steine", content);
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        return await JsonSerializer.DeserializeAsync<SteinPreis>(stream, JsonSettings.Options);
    }
    
    
    /// <summary>
    /// Loads the single Meldung from the same route that SaveMeldungAsync posts to.
    /// </summary>
    public async Task<Meldung?> LoadMeldungAsync()
    {
        return await _client.GetFromJsonAsync<Meldung>("/api/v1/RohlingMeldung/meldung");
    }

    public async Task<StatusResponse> SaveMeldungAsync(Meldung meldung)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(meldung),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/RohlingMeldung/meldung", content);
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        // The reply is a StatusResponse, not the saved Meldung.
        return await JsonSerializer.DeserializeAsync<StatusResponse>(stream, JsonSettings.Options);
    }
    
    /// <summary>
    /// Anfordern einer RohlingOrder
    /// </summary>
    /// <returns></returns>
    public async Task<RohlingOrder?> CreateOrderAsync()
    {
        // Issues a GET on the same route that SetOrderAsync posts to, so the HTTP verb alone
        // selects between fetching a RohlingOrder and submitting one.
        return await _client.GetFromJsonAsync<RohlingOrder>("/api/v1/rohling/order");
    }

    /// <summary>
    /// Erstelle Rohling Bestellung
    /// </summary>
    /// <param name="order">RohlingOrder</param>
    /// <returns>OrderResponse</returns>
    public async Task<OrderResponse> SetOrderAsync(RohlingOrder order)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(order),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/rohling/order", content);
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        return await JsonSerializer.DeserializeAsync<OrderResponse>(stream, JsonSettings.Options);
    }

    /// <summary>
    /// Rohlings Bestellung und erstelle PDF
    /// </summary>
    /// <param name="order"></param>
    /// <returns></returns>
    public async Task<OrderResponse> CreateOrderPdfAsync(RohlingOrder order)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(order),
            Encoding.UTF8,
            "application/json");

        // Sends the same body as SetOrderAsync but to the /pdf sub-route; both return an
        // OrderResponse read with JsonSettings.Options.
        var response = await _client.PostAsync("/api/v1/rohling/order/pdf", content);
        response.EnsureSuccessStatusCode();
        
        var stream = await response.Content.ReadAsStreamAsync();
        return await JsonSerializer.DeserializeAsync<OrderResponse>(stream, JsonSettings.Options);
    }

    public async Task<RohlingUmsatzUebersichtDto?> LoadRohlingUmsatzUebersichtAsync(int kdnr)
    {
        // kdnr is appended to the statistik/uebersicht route; a non-success status throws, and
        // null comes back only for a JSON null body.
        return await _client.GetFromJsonAsync<RohlingUmsatzUebersichtDto>($"/api/v1/rohling/statistik/uebersicht/{kdnr}");
    }
}
