using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Preisliste;
using Api.Core.Models.Rohlinge;
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Preisliste;

public class PreislistenService : IPreislistenService
{
    
    private readonly ILogger<PreislistenService> _logger;
    private readonly HttpClient _client;
    
    #region Constructor

    /// <summary>
    /// Regular Constructor
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public PreislistenService(
        ILogger<PreislistenService> logger, HttpClient client)
    {
        _logger = logger;
        _logger.LogTrace("PreislistenService created.");
        _client = client;
    }

    #endregion

    /// <summary>
    /// Lade alle verfügbaren Photokarten
    /// </summary>
    /// <returns>Liste der verfügbaren Photokarten</returns>
    public async Task<List<Photokarte>?> GetAvailablePhotokartenAsync()
    {
        return await _client.GetFromJsonAsync<List<Photokarte>>("/api/v1/photokarten/all");
    }
    
    /// <summary>
    /// Hole die aktive PreislisteConfiguration (async)
    /// </summary>
    /// <returns>ConfigPreisliste oder null wenn nicht gefunden</returns>
    public async Task<ConfigPreisliste> GetPreislisteConfigAsync()
    {
        return await _client.GetFromJsonAsync<ConfigPreisliste>($"/api/v1/preisliste/config");
    }
    

    /// <summary>
    /// Speichert oder aktualisiert die Preislistenkonfiguration.
    /// </summary>
    /// <param name="request">Die zu speichernde Konfiguration.</param>
    /// <returns>True bei Erfolg, sonst False.</returns>
    public async Task<bool> SavePreislisteConfigAsync(ConfigPreisliste request)
    {
        var response = await _client.PostAsync("/api/v1/preisliste/config", 
            new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json"));
            
        return response.IsSuccessStatusCode;
    }
    
}
