/*
 * Declares an asynchronous contract for customer lists: create one from a request, add and remove
 * items, delete a list, and read lists and items.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Stammdaten.DebitorenListen
{
    public interface IDebitorenListenService
    {
        Task<KundenListe> CreateKundenListeAsync(CreateListItemRestRequest request);
        Task<KundenListeItem> AddListItemToListAsync(KundenListeItem request);
        Task<bool> DeleteListAsync(int listid);
        /// <summary>
        /// Lists are read per customer number and items per list id.
        /// </summary>
        Task<List<KundenListe>> GetKundenListsAsync(int kdnr);
        Task<List<KundenListeItem>> GetKundenListItemsAsync(int listId);
        Task<bool> RemoveItemFromListAsync(int id);
    }
}
