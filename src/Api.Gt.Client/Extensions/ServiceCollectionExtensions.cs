/*
 * Wires the Api.Gt client into dependency injection. A client-credentials token client named ApiGt
 * is configured from AuthSettings, and an authorization message handler is registered. Each
 * service interface then gets a typed HttpClient whose base address comes from
 * ServiceSettings.ServiceUrl and whose requests pass through that handler. The settings object is
 * captured by the callbacks and read again whenever they run, so later changes to it affect
 * clients that are configured afterwards.
 */
using Api.Gt.Client.Handler;
using Api.Gt.Client.Services;
using Api.Gt.Client.Services.Etiketten;
using Api.Gt.Client.Services.Konfigurator.Cache;
using Api.Gt.Client.Services.Konfigurator.Calculation;
using Api.Gt.Client.Services.Konfigurator.CustomerDoc;
using Api.Gt.Client.Services.Konfigurator.FassungOberflaechenBlacklist;
using Api.Gt.Client.Services.Konfigurator.Fassungen;
using Api.Gt.Client.Services.Konfigurator.FassungenMetallBlacklist;
using Api.Gt.Client.Services.Konfigurator.Kerben;
using Api.Gt.Client.Services.Konfigurator.Kunden;
using Api.Gt.Client.Services.Konfigurator.Memoires;
using Api.Gt.Client.Services.Konfigurator.OberflaecheProfilformBlacklist;
using Api.Gt.Client.Services.Konfigurator.Oberflaechen;
using Api.Gt.Client.Services.Konfigurator.Offer;
using Api.Gt.Client.Services.Konfigurator.Order;
using Api.Gt.Client.Services.Konfigurator.PreisInfo;
using Api.Gt.Client.Services.Konfigurator.Profile;
using Api.Gt.Client.Services.Konfigurator.Profilformen;
using Api.Gt.Client.Services.Konfigurator.Statistik;
using Api.Gt.Client.Services.Konfigurator.Steine;
using Api.Gt.Client.Services.Konfigurator.Sternenhimmel;
using Api.Gt.Client.Services.Konfigurator.SubKunden;
using Api.Gt.Client.Services.Konfigurator.TechInfo;
using Api.Gt.Client.Services.Modifikator;
using Api.Gt.Client.Services.Portal;
using Api.Gt.Client.Services.Preisliste;
using Api.Gt.Client.Services.Rohlinge;
using Api.Gt.Client.Services.Stammdaten.Artikel;
using Api.Gt.Client.Services.Stammdaten.ArtikelZusatz;
using Api.Gt.Client.Services.Stammdaten.Artikelbeschreibung;
using Api.Gt.Client.Services.Stammdaten.Artikelgruppen;
using Api.Gt.Client.Services.Stammdaten.CalculationData;
using Api.Gt.Client.Services.Stammdaten.DebitorConfig;
using Api.Gt.Client.Services.Stammdaten.Debitoren;
using Api.Gt.Client.Services.Stammdaten.DebitorenListen;
using Api.Gt.Client.Services.Stammdaten.Farben;
using Api.Gt.Client.Services.Stammdaten.Farbzuschlaege;
using Api.Gt.Client.Services.Stammdaten.Feingehalt;
using Api.Gt.Client.Services.Stammdaten.Kundenumsatz;
using Api.Gt.Client.Services.Stammdaten.Laender;
using Api.Gt.Client.Services.Stammdaten.Preise;
using Api.Gt.Client.Services.Stammdaten.Stuecklisten;
using Api.Gt.Client.Services.Stammdaten.Vertreter;
using Api.Gt.Client.Services.Stammdaten.Waehrungen;
using Api.Gt.Client.Services.Usysteme;
using Api.Gt.Client.Settings;
using Duende.AccessTokenManagement;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Gt.Client.Extensions;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registriert den Token-Client "ApiGt", den ApiGtAuthorizationMessageHandler und alle Services des Api.Gt Clients
    /// </summary>
    public static IServiceCollection AddApiGtClient(this IServiceCollection services, ApiGtSettings settings)
    {
        // The callback body runs when the ApiGt client's options are configured, not while this
        // line executes, so malformed auth settings fail at that later point.
        services.AddClientCredentialsTokenManagement()
            .AddClient("ApiGt", client =>
            {
                // new Uri needs an absolute URI string. A null TokenEndpoint throws
                // ArgumentNullException, and a relative or malformed one throws
                // UriFormatException.
                client.TokenEndpoint = new Uri(settings.AuthSettings.TokenEndpoint);
                // ClientId, ClientSecret and Scope are strongly typed wrappers built from the raw
                // setting strings.
                client.ClientId = ClientId.Parse(settings.AuthSettings.ClientId);
                client.ClientSecret = ClientSecret.Parse(settings.AuthSettings.ClientSecret);
                client.Scope = Scope.Parse(settings.AuthSettings.Scopes);
            });
        // The lifetime is transient because the HTTP client factory resolves a fresh handler for
        // each handler pipeline it builds. Without this registration, AddHttpMessageHandler below
        // fails when a client is created.
        services.AddTransient<ApiGtAuthorizationMessageHandler>();
        // This is a plain transient registration outside Add, so this method gives it no typed
        // HttpClient, base address or authorization handler.
        services.AddTransient<IPreislistenDocumentService, PreislistenDocumentService>();

        // Local helper for the typed-client pattern. It registers TImplementation as a transient
        // TService and names its HttpClient after TService's full name. It sets BaseAddress from
        // ServiceUrl and chains ApiGtAuthorizationMessageHandler. The Uri is built each time a
        // client is configured, so a bad ServiceUrl only surfaces on the first resolve. Example:
        // IDebitorenService yields the client name
        // Api.Gt.Client.Services.Stammdaten.Debitoren.IDebitorenService.
        void Add<TService, TImplementation>() where TService : class where TImplementation : class, TService =>
            services.AddHttpClient<TService, TImplementation>(typeof(TService).FullName!, client => client.BaseAddress = new Uri(settings.ServiceSettings.ServiceUrl))
                .AddHttpMessageHandler<ApiGtAuthorizationMessageHandler>();

        // Each Add call is an independent registration, so their order carries no meaning. A new
        // service needs one more Add line with its interface and implementation.
        Add<IArtikelService, ArtikelService>();
        Add<IArtikelgruppenService, ArtikelgruppenService>();
        Add<IArtikelBeschreibungService, ArtikelBeschreibungService>();
        Add<IArtikelZusatzService, ArtikelZusatzService>();
        Add<ICalculationDataService, CalculationDataService>();
        Add<IDebitorenService, DebitorenService>();
        Add<IDebitorenConfigService, DebitorenConfigService>();
        Add<IDebitorenListenService, DebitorenListenService>();
        Add<IFarbenService, FarbenService>();
        Add<IFarbzuschlagService, FarbzuschlagService>();
        Add<IFeingehaltService, FeingehaltService>();
        Add<IKundenUmsatzService, KundenUmsatzService>();
        Add<ILaenderService, LaenderService>();
        // Both Stammdaten and Konfigurator define an IMetallService, so the types are
        // namespace-qualified. Because the HttpClient name is the full type name, the two
        // registrations stay separate. Short type names would make both configure the same named
        // client.
        Add<Services.Stammdaten.Metall.IMetallService, Services.Stammdaten.Metall.MetallService>();
        Add<IPreisService, PreisService>();
        Add<IStuecklistenService, StuecklistenService>();
        Add<IVertreterService, VertreterService>();
        Add<IWaehrungsService, WaehrungsService>();
        Add<IFilterService, FilterService>();
        Add<IPreislistenService, PreislistenService>();
        Add<IPreislistenSteinService, PreislistenSteinService>();
        Add<IUsystemService, UsystemService>();
        Add<IUsystemDataService, UsystemDataService>();
        Add<IUsystemDocumentService, UsystemDocumentService>();
        Add<IUsystemUmsatzService, UsystemUmsatzService>();
        Add<IPortalService, PortalService>();
        Add<IRohlingService, RohlingService>();
        Add<IModifikatorService, ModifikatorService>();
        Add<IKundenService, KundenService>();
        Add<IFassungsService, FassungsService>();
        Add<IFassungenMetallBlacklistService, FassungenMetallBlacklistService>();
        Add<IFassungOberflaechenBlacklistService, FassungOberflaechenBlacklistService>();
        Add<IKerbenService, KerbenService>();
        Add<IMemoireService, MemoireService>();
        // Konfigurator counterpart of the qualified IMetallService registration above.
        Add<Services.Konfigurator.Metalle.IMetallService, Services.Konfigurator.Metalle.MetallService>();
        Add<IOberflaechenService, OberflaechenService>();
        Add<IOberflaecheProfilformBlacklistService, OberflaecheProfilformBlacklistService>();
        Add<IPreisInfoService, PreisInfoService>();
        Add<ITechInfoService, TechInfoService>();
        Add<IProfilformService, ProfilformService>();
        Add<IProfilService, ProfilService>();
        Add<ISteinService, SteinService>();
        Add<ISternenhimmelService, SternenhimmelService>();
        Add<ISubKundenService, SubKundenService>();
        Add<IStatistikService, StatistikService>();
        Add<IOfferService, OfferService>();
        Add<IOrderService, OrderService>();
        Add<ICustomerDocumentService, CustomerDocumentService>();
        Add<ICacheService, CacheService>();
        Add<ICalculationService, CalculationService>();
        Add<IDsgvoService, DsgvoService>();
        Add<IEtikettenService, EtikettenService>();
        Add<IProfilImageService, ProfilImageService>();

        // Returns the same collection so the call can be chained, as the example does with
        // BuildServiceProvider.
        return services;
    }
}
