/*
 * Declares an asynchronous contract that loads one technical-info DTO by customer id and saves
 * one, reporting success as a bool.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.TechInfo
{
    public interface ITechInfoService
    {
        Task<KonfiguratorTechInfoDto> LoadTechInforForKundeAsync(int kundeId);
        Task<bool> SaveTechInfoAsync(KonfiguratorTechInfoDto techInfo);
    }
}
