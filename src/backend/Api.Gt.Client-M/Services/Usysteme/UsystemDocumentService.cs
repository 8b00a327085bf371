/*
 * Asks the remote API to render Usystem documents: Photokarten PDFs for one request or many, a
 * Photokarte image, and Usystem PDFs for one request or many. Every method follows the same path.
 * It serializes the request with default options into a JSON body, POSTs it to its own route and
 * throws on a non-2xx status. It then stream-deserializes the reply with the shared options. The
 * methods share no state beyond the injected HttpClient, so they can be called in any order.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Usysteme;

public class UsystemDocumentService : IUsystemDocumentService
{
    private readonly ILogger<UsystemDocumentService> _logger;
    private readonly HttpClient _client;

    public UsystemDocumentService(ILogger<UsystemDocumentService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemDocumentService created.");
    }

    public async Task<PhotokartenPdfResponse> CreatePhotokartenPdfAsync(UsystemPreislistenDocumentRequest data)
    {
        // The single and multi Photokarten calls share the PhotokartenPdfResponse type, but each
        // posts a different request type to a different route.
        var paraData = new StringContent(JsonSerializer.Serialize(data), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/usysteme/photokarte", paraData);

        // Throwing here keeps an error body from being parsed as a PhotokartenPdfResponse.
        response.EnsureSuccessStatusCode();
        // The reply is deserialized straight from the response stream. A JSON null body gives a
        // null result, and malformed JSON throws JsonException.
        var result =
            await JsonSerializer.DeserializeAsync<PhotokartenPdfResponse>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        return result;
    }

    public async Task<PhotokartenPdfResponse> CreatePhotokartenPdfMultiAsync(MultiPhotokartenRequest data)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(data), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/usysteme/photokarten/multi", paraData);

        response.EnsureSuccessStatusCode();
        var result =
            await JsonSerializer.DeserializeAsync<PhotokartenPdfResponse>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        return result;
    }

    public async Task<PhotokarteImageResponse> CreatePhotokartenImageAsync(UsystemPreislistenDocumentRequest request)
    {
        // This call takes the same request type as CreatePhotokartenPdfAsync, so one request
        // object can be sent to both the PDF route and the image route.
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync("/api/v1/usysteme/photokarte/image", paraData);

        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<PhotokarteImageResponse>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);

        return result;
    }

    public async Task<UsystemPdfResponse> CreateUsystemPdfAsync(UsystemPdfPreislisteRestRequest request)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        // The single and multi Usystem PDF calls differ only in request type and route, and both
        // return UsystemPdfResponse.
        var response = await _client.PostAsync("/api/v1/usysteme/usystempdf", paraData);
        response.EnsureSuccessStatusCode();
        var result =
            await JsonSerializer.DeserializeAsync<UsystemPdfResponse>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        return result;
    }

    public async Task<UsystemPdfResponse> CreateUsystemPdfMuliAsync(MultiUsystemPdfRequest request)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/usysteme/usystempdf/multi", paraData);
        response.EnsureSuccessStatusCode();
        var result =
            await JsonSerializer.DeserializeAsync<UsystemPdfResponse>(await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        return result;
    }
}
