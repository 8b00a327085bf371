/*
 * Declares an asynchronous read contract for colour surcharges and white-gold surcharges.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.Farbzuschlaege
{
    public interface IFarbzuschlagService
    {
        /// <summary>
        /// A single surcharge is chosen by colour number and a width value; the overloads below
        /// drop the width or both arguments.
        /// </summary>
        Task<FarbZuschlag> LoadFarbZuschlagAsync(int farbnr, double breite);
        Task<List<FarbZuschlag>> LoadFarbZuschlaegeAsync(int farbnr);
        Task<List<FarbZuschlag>> LoadFarbZuschlaegeAsync();
        Task<List<WeissgoldZuschlag>> LoadAllWeissgoldZuschlaegeAsync();
    }
}
