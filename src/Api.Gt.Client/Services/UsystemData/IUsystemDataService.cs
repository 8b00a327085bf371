/*
 * Declares an asynchronous contract that loads a list of UsystemData for a string name.
 */
using Api.Core.Models.Usysteme;

namespace Api.Gt.Client.Services.Usysteme
{
    public interface IUsystemDataService
    {
        Task<List<UsystemData>> LoadAllAsync(string name);
    }
}
