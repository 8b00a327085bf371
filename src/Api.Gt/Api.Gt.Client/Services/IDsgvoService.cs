/*
 * Async contract to log a DsgvoLogModel or check by kdnr.
 */
using Api.Core.Models;

namespace Api.Gt.Client.Services
{
    public interface IDsgvoService
    {
        Task<SuccessModel> LogDsgvoAsync(DsgvoLogModel model);
        Task<SuccessModel> CheckDsgvoAsync(int kdnr);
    }
}
