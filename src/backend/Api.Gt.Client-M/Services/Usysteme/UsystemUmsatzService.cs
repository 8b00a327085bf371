/*
 * Reads Umsatz figures per customer and Usystem from the remote API. These cover the Usysteme of a
 * customer, a plain string list of Usysteme, Umsatz for one year or a date range, cumulated forms,
 * and a detail fetched with a posted request. GET routes carry their arguments in the path, except
 * that the date range call puts kdnr in the query string. The detail call posts a body instead.
 * The DateTime overload forwards to the int overload, so both reach the same endpoint.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Logging;

namespace Api.Gt.Client.Services.Usysteme;

public class UsystemUmsatzService : IUsystemUmsatzService
{
    private readonly ILogger<UsystemUmsatzService> _logger;
    private readonly HttpClient _client;

    public UsystemUmsatzService(ILogger<UsystemUmsatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemUmsatzService created.");
    }

    public async Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/usysteme/kunde/{kdnr}");
    }

    public async Task<List<string>> LoadUsystemeAsync()
    {
        return await _client.GetFromJsonAsync<List<string>>("/api/v1/usysteme/usysteme");
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeAsync(int kdnr, int year)
    {
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>(
            $"/api/v1/usysteme/usysteme/umsatz/{kdnr}/{year}");
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeDateRangeAsync(int kdnr, int startYear,
        int startMonth, int startDay, int endYear, int endMonth, int endDay)
    {
        // Month and day are written without zero padding, so month 3 and day 7 appear as "/3/7"
        // rather than "/03/07".
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>(
            $"/api/v1/usysteme/usysteme/umsatz/{startYear}/{startMonth}/{startDay}/{endYear}/{endMonth}/{endDay}?kdnr={kdnr}");
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeDateRangeAsync(int kdnr, DateTime startDate,
        DateTime endDate)
    {
        // Only the calendar parts are passed on, so time of day and DateTimeKind are dropped. Both
        // bounds go to the server as given, with no check that the start precedes the end.
        return await LoadUmsatzKundeDateRangeAsync(kdnr, startDate.Year, startDate.Month, startDate.Day, endDate.Year,
            endDate.Month, endDate.Day);
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeKumuliertAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>($"/api/v1/usysteme/usysteme/umsatz/{kdnr}");
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeKumuliertAsync(int kdnr, int years)
    {
        // The kumuliert segment keeps this route apart from the /umsatz/{kdnr}/{year} route of
        // LoadUmsatzKundeAsync, which has the same shape of two ints.
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>(
            $"/api/v1/usysteme/usysteme/umsatz/kumuliert/{kdnr}/{years}");
    }

    public async Task<UsystemUmsatzResponseDetail> LoadUmsatzKundeSystemAsync(UsystemUmsatzRequest usystemUmsatzRequest)
    {
        var paraData = new StringContent(JsonSerializer.Serialize(usystemUmsatzRequest), Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/usysteme/usysteme/umsatz", paraData);
        response.EnsureSuccessStatusCode();
        var result =
            await JsonSerializer.DeserializeAsync<UsystemUmsatzResponseDetail>(
                await response.Content.ReadAsStreamAsync(),
                JsonSettings.Options);
        return result;
    }
}
