using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Metall
{
    public interface IMetallService
    {
        Task<List<Api.Core.Models.Stammdaten.Metall>> LoadMetalleAsync();

        // detail operations
        Task<Api.Core.Models.Stammdaten.Metall?> LoadMetallAsync(int id);

        /// <summary>
        ///     Saves the specified <see cref="Api.Core.Models.Stammdaten.Metall" /> (insert or update) and
        ///     returns the server-side <see cref="Api.Core.Models.Stammdaten.Metall" /> representation
        /// </summary>
        Task<Api.Core.Models.Stammdaten.Metall> SaveMetallAsync(Api.Core.Models.Stammdaten.Metall data);

        Task<bool> DeleteMetallAsync(int id);
    }
}
