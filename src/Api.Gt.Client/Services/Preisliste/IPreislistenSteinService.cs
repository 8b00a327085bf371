/*
 * Declares an asynchronous contract for Preisliste stones, either all of them or by type, and for
 * stone types.
 */
using Api.Core.Models.Preisliste;

namespace Api.Gt.Client.Services.Preisliste
{
    public interface IPreislistenSteinService
    {
        Task<List<Stein>> LoadAllStonesAsync();
        Task<List<Stein>> LoadStonesByTypeAsync(int type);
        Task<Stein> SaveStoneAsync(Stein stone);
        /// <summary>
        /// Deleting takes a type number and a carat value instead of a single id.
        /// </summary>
        Task<bool> DeleteStoneAsync(int type, double carat);
        Task<List<SteinTyp>> LoadAllStoneTypesAsync();
    }
}
