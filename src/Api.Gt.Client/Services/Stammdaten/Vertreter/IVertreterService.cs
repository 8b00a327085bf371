/*
 * Declares an asynchronous contract that loads all Vertreter or one by vernr, through two
 * overloads of one name.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Vertreter
{
    public interface IVertreterService
    {
        Task<List<Api.Core.Models.Stammdaten.Vertreter>> LoadVertreterAsync();
        Task<Api.Core.Models.Stammdaten.Vertreter> LoadVertreterAsync(int vernr);
    }
}
