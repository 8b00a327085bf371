/*
 * Contract for loading one KonfiguratorUmsatzUebersichtDto for a kdnr.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using System.Runtime;

namespace Api.Gt.Client.Services.Konfigurator.Statistik
{
    public interface IStatistikService
    {


        Task<KonfiguratorUmsatzUebersichtDto> LoadKonfiguratorUmsatzUebersichtAsync(int kdnr);

    }
}
