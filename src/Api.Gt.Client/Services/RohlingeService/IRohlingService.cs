/*
 * Declares an asynchronous contract for Rohlinge. It covers a weight calculation, configs held
 * globally and per customer number, metals and a metal base, stone prices, a notice, orders and
 * turnover tracking.
 */
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Rohlinge;
using Api.Core.Models.RestResponse;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Rohlinge;
using Api.Core.Models.Stammdaten;

namespace Api.Gt.Client.Services.Rohlinge
{
    public interface IRohlingService
    {
        /// <summary>
        /// Takes a RohlingCalculationRequest and returns a weight calculation result.
        /// </summary>
        Task<CalculationResultGewicht> CalculateRohlingAsync(RohlingCalculationRequest request);

        // config
        Task<ConfigRohlinge> LoadRohlingConfigAsync();
        Task<ConfigRohlinge> LoadRohlingConfigForKundeAsync(int kdnr);
        Task<List<ConfigId>> LoadIdsAsync();
        Task<ConfigRohlinge> SaveRohlingConfigAsync(ConfigRohlinge cfg);
        /// <summary>
        /// Creating and deleting a config return a plain Task, so success is not reported through a
        /// value.
        /// </summary>
        Task CreateConfigAsync(CreateRohlingKundeRequest request);
        Task DeleteConfigAsync(int kdnr);

        // metalle
        Task<List<MetallRohlinge>> LoadMetalleAsync();
        Task<MetallRohlinge> LoadMetallAsync(int id);
        /// <summary>
        /// Saving a metal reports a bool, while saving a config returns the ConfigRohlinge.
        /// </summary>
        Task<bool> SaveMetallAsync(MetallRohlinge metall);

        // metall basis
        Task<MetallBasis> LoadMetallBasisAsync();
        Task<bool> SaveMetallBasisAsync(MetallBasis basis);

        // steine
        Task<List<SteinPreis>> LoadSteineAsync();
        Task<SteinPreis> LoadSteinAsync(int id);
        Task<List<SteinPreis>> LoadSteineByTypeAsync(int type);
        /// <summary>
        /// Stein types come from the Stammdaten namespace and are written fully qualified here.
        /// </summary>
        Task<List<Api.Core.Models.Stammdaten.SteinTyp>> LoadSteinTypenAsync();
        Task<SteinPreis> SaveSteinAsync(SteinPreis stein);

        // meldung
        Task<Meldung> LoadMeldungAsync();
        /// <summary>
        /// Saving the Meldung returns a StatusResponse.
        /// </summary>
        Task<StatusResponse> SaveMeldungAsync(Meldung meldung);


        /// <summary>
        /// Takes no arguments and yields a RohlingOrder, the type that SetOrderAsync and
        /// CreateOrderPdfAsync accept; both of those return an OrderResponse.
        /// </summary>
        Task<RohlingOrder> CreateOrderAsync();

        Task<OrderResponse> SetOrderAsync(RohlingOrder order);

        Task<OrderResponse> CreateOrderPdfAsync(RohlingOrder order);

        /// <summary>
        /// Lädt das Umsatz-Tracking für einen Debitor.
        /// </summary>
        Task<RohlingUmsatzUebersichtDto> LoadRohlingUmsatzUebersichtAsync(int kdnr);

    }
}
