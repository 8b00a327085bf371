/*
 * Declares asynchronous read queries that return Usystem entries and turnover figures for a
 * customer number, by year, by date range or cumulated. Every result type is nullable, so callers
 * must handle a null list or detail.
 */
using System.Collections.Generic;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Usysteme;

public interface IUsystemUmsatzService
{
	public Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr);
	
	public Task<List<string>?> LoadUsystemeAsync();
	
	public Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeAsync(int kdnr, int year);
	
	/// <summary>
	/// Same date-range query as the DateTime overload, but with the start and end dates split into
	/// separate year, month and day numbers.
	/// </summary>
	public Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(int kdnr, int startYear, int startMonth, int startDay, int endYear, int endMonth, int endDay);
	
	public Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(int kdnr, DateTime startDate, DateTime endDate);
	
	public Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeKumuliertAsync(int kdnr);
	
	public Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeKumuliertAsync(int kdnr, int years);
	
	public Task<UsystemUmsatzResponseDetail?> LoadUmsatzKundeSystemAsync(UsystemUmsatzRequest usystemUmsatzRequest);
}
