/*
 * Declares an asynchronous contract for listing, saving, deleting and checking sub-customer
 * records tied to a main customer by int id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Gt.Client.Services.Konfigurator.SubKunden
{
    public interface ISubKundenService
    {
        Task<List<KonfiguratorSubKundeDto>> LoadSubKundenAsync(int mainKundenId);
        /// <summary>
        /// The main customer id is passed separately from the DTO, and the result is an int rather
        /// than the saved DTO.
        /// </summary>
        Task<int> SaveSubKundeAsync(KonfiguratorSubKundeDto request, int mainKundenId);
        Task<bool> DeleteSubKundeAsync(int subKundenId);
        Task<int> CheckSubKundeAsync(int subKundeId);
    }
}
