/*
 * Lists, adds, saves and deletes the Oberflaeche entries of a Kunde. Only add unwraps a Result
 * reply, after throwing on a non-2xx status. Save and delete just report the status as a bool, and
 * the list is read as a bare JSON array.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;

namespace Api.Gt.Client.Services.Konfigurator.Oberflaechen;

public class OberflaechenService : IOberflaechenService
{
    private readonly ILogger<OberflaechenService> _logger;
    private readonly HttpClient _client;

    public OberflaechenService(ILogger<OberflaechenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("SteinService created.");
    }

    public async Task<List<KonfiguratorOberflaecheDto>> LoadOberflaechenForKundeAsync(int kundeId)
    {
        // A non-success status throws from GetFromJsonAsync rather than returning an empty list.
        return await _client.GetFromJsonAsync<List<KonfiguratorOberflaecheDto>>($"/api/v4/konfigurator/kunde/oberflaechen/{kundeId}");
    }

    public async Task<KonfiguratorOberflaecheDto> AddOberflaecheToKundeAsync(KonfiguratorOberflaecheDto oberflaeche, int kundeId)
    {
        var content = JsonSerializer.Serialize(oberflaeche);
        var stringContent = new StringContent(content, Encoding.UTF8, "application/json");
        // kundeId picks the owner in the path while the DTO is the body; the returned Data comes
        // from the server reply, not from the argument.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/oberflaechen/{kundeId}", stringContent);
        response.EnsureSuccessStatusCode();
        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorOberflaecheDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        return result.Data;
    }

    public async Task<bool> SaveOberflaecheAsync(KonfiguratorOberflaecheDto oberflaeche)
    {
        var content = JsonSerializer.Serialize(oberflaeche);
        var stringContent = new StringContent(content, Encoding.UTF8, "application/json");
        // The route carries no id, so the record to update is identified only by what the
        // serialized DTO contains.
        var response = await _client.PutAsync($"/api/v4/konfigurator/kunde/oberflaechen/save", stringContent);
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteOberflaecheAsync(int oberflaecheId, int kundeId)
    {
        // The route puts kundeId before oberflaecheId, the reverse of the parameter order, e.g.
        // arguments (5, 2) call remove/2/5.
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/oberflaechen/remove/{kundeId}/{oberflaecheId}");
        return response.IsSuccessStatusCode;
    }
}
