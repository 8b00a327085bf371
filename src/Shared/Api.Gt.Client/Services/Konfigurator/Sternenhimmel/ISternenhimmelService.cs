/*
 * Async contract for a customer's sternenhimmel entries and the stein and perlierer entries
 * attached to each one. It covers listing, creating, saving and deleting sternenhimmel, plus
 * adding, saving and deleting the attached entries. Adding an attached entry takes the parent
 * sternenhimmel id and returns a DTO, while every save and delete returns a bool.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;

namespace Api.Gt.Client.Services.Konfigurator.Sternenhimmel
{
    public interface ISternenhimmelService
    {
        Task<List<KonfiguratorSternenhimmelDto>> LoadSternenhimmelForKundeAsync(int kundeid);

        Task<bool> SaveSternenhimmelAsync(KonfiguratorSternenhimmelDto sternenhimmel);

        /// <summary>
        /// Creation takes a request object instead of a DTO plus a parent id, unlike the stein and
        /// perlierer adds.
        /// </summary>
        Task<KonfiguratorSternenhimmelDto> CreateSternenhimmelAsync(KonfiguratorKundeSternenhimmelCreateRequest request);

        Task<bool> DeleteSternenhimmelAsync(int sternenhimmelId);

        Task<KonfiguratorSternenhimmelSteinDto> AddSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein, int sternenhimmelId);

        Task<bool> SaveSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein);

        Task<bool> DeleteSternenhimmelSteinAsync(int steinId);

        Task<KonfiguratorSternenhimmelPerliererDto> AddSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer, int sternenhimmelId);

        Task<bool> SaveSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer);

        Task<bool> DeleteSternenhimmelPerliererAsync(int perliererId);
    }
}
