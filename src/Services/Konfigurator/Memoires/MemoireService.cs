/*
 * Manages the Memoire entries of a Kunde through three endpoints: list, add and delete. The add
 * call passes kundeid as a query parameter rather than a path segment. Both writes throw on a
 * non-2xx status before unwrapping a Result reply.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.Memoires;

public class MemoireService : IMemoireService
{
    private readonly ILogger<MemoireService> _logger;
    private readonly HttpClient _client;

    public MemoireService(ILogger<MemoireService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("MemoireService created.");
    }

    public async Task<List<KonfiguratorMemoireDto>> LoadMemoiresForKundeAsync(int kundeid)
    {
        // The list arrives as a bare JSON array, not wrapped in Result like the write replies.
        return await _client.GetFromJsonAsync<List<KonfiguratorMemoireDto>>($"/api/v4/konfigurator/kunde/memoires/{kundeid}");
    }

    public async Task<KonfiguratorMemoireDto> AddMemoireAsync(KonfiguratorMemoireDto memoire, int kundeid)
    {
        var jsonMemoire = JsonSerializer.Serialize(memoire);
        var content = new StringContent(jsonMemoire, Encoding.UTF8, "application/json");
        // kundeid travels in the query string, e.g. kundeid 7 gives memoires/add?kundeid=7, while
        // the memoire itself is the JSON body.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/memoires/add?kundeid={kundeid}", content);
        response.EnsureSuccessStatusCode();
        var add = await JsonSerializer.DeserializeAsync<Result<KonfiguratorMemoireDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return add.Data;
    }

    public async Task<bool> DeleteMemoireAsync(int id)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/memoires/delete/{id}");
        response.EnsureSuccessStatusCode();
        // Delete reads the non-generic Result and returns its Succeeded flag, so a 2xx reply can
        // still yield false.
        var add = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options)!;
        return add.Succeeded;
    }
}
