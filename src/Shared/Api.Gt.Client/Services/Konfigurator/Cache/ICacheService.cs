/*
 * Contract for one call that clears the server's konfigurator caches and reports success.
 */
namespace Api.Gt.Client.Services.Konfigurator.Cache
{
    public interface ICacheService
    {
        Task<bool> ClearCacheAsync();
    }
}
