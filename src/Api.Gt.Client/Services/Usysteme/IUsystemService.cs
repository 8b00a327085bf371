/*
 * Declares an asynchronous contract for Usystem records keyed by name: listing them or only their
 * names, loading one, saving one, and deleting one.
 */
using System.Collections.Generic;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Usysteme;

public interface IUsystemService
{
	public Task<List<Usystem>> LoadUsystemeAsync();
	
	public Task<Usystem> LoadUsystemAsync(string name);
	
	public Task<List<UsystemNameResponse>> LoadUsystemNames();
	
	public Task<Usystem> SaveUsystemAsync(Usystem usystem);
	
	public Task<bool> DeleteUsystemAsync(string name);
}
