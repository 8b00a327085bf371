/*
 * Creates, reads and deletes KundenListe lists and their KundenListeItem entries over HTTP.
 * Creating a list and adding an item both POST JSON and throw on a non-2xx status. Deletions
 * return IsSuccessStatusCode instead of throwing, so false covers any error status. Lists are read
 * by kdnr, items by list id, and single items are removed by their own id.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Stammdaten.DebitorenListen;

public class DebitorenListenService : IDebitorenListenService
{
    private readonly ILogger<DebitorenListenService> _logger;
    private readonly HttpClient _client;

    public DebitorenListenService(ILogger<DebitorenListenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenListenService created.");
    }

    public async Task<KundenListe?> CreateKundenListeAsync(CreateListItemRestRequest request)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/debitorenlisten", content);
        result.EnsureSuccessStatusCode();

        // A 204 passes EnsureSuccessStatusCode because it is a 2xx code, but it carries no body.
        // Returning null here keeps DeserializeAsync from throwing JsonException on the empty
        // stream.
        if (result.StatusCode == HttpStatusCode.NoContent)
        {
            return null;
        }

        return await JsonSerializer.DeserializeAsync<KundenListe>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<KundenListeItem?> AddListItemToListAsync(KundenListeItem request)
    {
        StringContent content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        HttpResponseMessage result = await _client.PostAsync($"/api/v1/debitorenlisten/additem", content);
        result.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<KundenListeItem>(await result.Content.ReadAsStreamAsync(), options: JsonSettings.Options);
    }

    public async Task<bool> DeleteListAsync(int listid)
    {
        // Returns false for any non-2xx status, for example 404, while network failures still
        // throw from DeleteAsync.
        HttpResponseMessage result = await _client.DeleteAsync($"/api/v1/debitorenlisten/{listid}");
        return result.IsSuccessStatusCode;
    }

    public async Task<List<KundenListe>?> GetKundenListsAsync(int kdnr)
    {
        // This route takes the kdnr, while GetKundenListItemsAsync and the delete calls take list
        // or item ids.
        return await _client.GetFromJsonAsync<List<KundenListe>>($"/api/v1/debitorenlisten/{kdnr}");
    }

    public async Task<List<KundenListeItem>?> GetKundenListItemsAsync(int listId)
    {
        return await _client.GetFromJsonAsync<List<KundenListeItem>>($"/api/v1/debitorenlisten/items/{listId}");
    }

    public async Task<bool> RemoveItemFromListAsync(int id)
    {
        HttpResponseMessage result = await _client.DeleteAsync($"/api/v1/debitorenlisten/items/{id}");
        return result.IsSuccessStatusCode;
    }
}
