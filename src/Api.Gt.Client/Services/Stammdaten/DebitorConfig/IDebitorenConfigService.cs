/*
 * Declares an asynchronous contract that loads a DebitorConfig by customer number and saves one,
 * returning the DebitorConfig.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.DebitorConfig
{
    public interface IDebitorenConfigService
    {
        Task<Core.Models.Stammdaten.DebitorConfig> LoadDebitorConfigAsync(int kdnr);
        Task<Core.Models.Stammdaten.DebitorConfig> SaveDebitorConfigAsync(Core.Models.Stammdaten.DebitorConfig config);
    }
}
