/*
 * Sends a configurator order as a JSON POST to the customer endpoint for the given document id and
 * reads the reply back as an OrderResponse. The path is relative, so the injected HttpClient must
 * have a BaseAddress set, or the post throws InvalidOperationException.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.Json;

namespace Api.Gt.Client.Services.Konfigurator.CustomerDoc
{
    public class CustomerDocumentService : ICustomerDocumentService
    {
        private readonly ILogger<CustomerDocumentService> _logger;
        private readonly HttpClient _client;

        public CustomerDocumentService(ILogger<CustomerDocumentService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("OfferService created.");
        }

        public async Task<OrderResponse> SetCustomerDocAsync(BestellungKonfigurator order, string docId)
        {

            var jsonContent = new StringContent(
                JsonSerializer.Serialize(order),
                Encoding.UTF8,
                "application/json");

            var response = await _client.PostAsync($"/api/v4/konfigurator/customer/{docId}", jsonContent);
            // A non-2xx status throws HttpRequestException here, so deserialization only runs on a
            // successful reply.
            response.EnsureSuccessStatusCode();

            // The reply is read with the shared JsonSettings.Options, while the request body was
            // serialized with the serializer's default options; a JSON null body yields null.
            return await JsonSerializer.DeserializeAsync<OrderResponse>(
                await response.Content.ReadAsStreamAsync(), JsonSettings.Options);

        }
    }
}
