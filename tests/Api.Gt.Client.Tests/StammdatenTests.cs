/*
 * Covers the master-data client services against the shared StandIn, one test per area, and pins
 * counts, values and orderings of the data it serves. Most tests only read. The tests that write
 * (additional texts, debtor configuration, customer lists, metals) check each write by reading it
 * back, and the list and metal tests delete what they created. Two tests check that an unknown
 * customer number comes back as null instead of raising an exception.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Stammaten;
using Api.Core.Models.Stammdaten;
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
using Api.Gt.Client.Services.Stammdaten.Metall;
using Api.Gt.Client.Services.Stammdaten.Preise;
using Api.Gt.Client.Services.Stammdaten.Stuecklisten;
using Api.Gt.Client.Services.Stammdaten.Vertreter;
using Api.Gt.Client.Services.Stammdaten.Waehrungen;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class StammdatenTests(StandIn api)
{
    [Fact]
    public async Task Artikel()
    {
        var service = api.Get<IArtikelService>();

        Assert.Equal(3, (await service.LoadAllArtikelAsync()).Count);
        Assert.Equal(["R1001", "R1002"], (await service.LoadArtikelByArtikelgruppeAsync(10)).Select(a => a.Artikelnummer));
        Assert.Equal("Memoire Ring", (await service.LoadArtikelByIdAsync(new ArtikelRestRequest { Artikelnummer = "R2001" })).Bezeichnung);
        // Assert.Single requires the term "wave" to match exactly one article.
        Assert.Equal("R1002", Assert.Single(await service.SearchArtikelAsync(new ArtikelSucheRestRequest { Suchbegriff = "wave" })).Artikelnummer);
        Assert.Equal(2, (await service.LoadAllCncArtikelAsync()).Count);
        Assert.Equal("CNC-R1002", (await service.LoadCncArtikelAsync("R1002")).Programm);
        Assert.Contains(await service.LoadAllArtikelnummernAsync(), a => a.Artikelnummer == "R2001");
        // The JSON export arrives as text in Content, so the check is a substring search rather
        // than a parse.
        Assert.Contains("Trauring Wave", (await service.LoadAllByJsonFileAsync()).Content);
    }

    [Fact]
    public async Task Artikelgruppen()
    {
        Assert.Contains(await api.Get<IArtikelgruppenService>().LoadArtikelgruppenAsync(), g => g.Agr == 20 && g.Bezeichnung == "Memoireringe");
    }

    [Fact]
    public async Task Artikelbeschreibung()
    {
        Assert.Equal("Ring mit Steinbesatz", (await api.Get<IArtikelBeschreibungService>().LoadBeschreibungByIdAsync(2)).Beschreibung);
    }

    [Fact]
    public async Task ArtikelZusatztexte()
    {
        var service = api.Get<IArtikelZusatzService>();

        await service.SaveArtikelZusatzAsync(new ArtikelZusatzText { Artikelnummer = "R1002", Text = "Gravur inklusive" });
        await service.SaveArtikelZusatzListAsync([new ArtikelZusatzText { Artikelnummer = "R2001", Text = "Steine wählbar" }]);

        var texte = await service.LoadAllArtikelZusatzAsync();
        // Both the single save and the list save must appear in one load. The single text must
        // come back with an Id greater than 1 rather than an unset one.
        Assert.Contains(texte, t => t.Artikelnummer == "R1002" && t.Text == "Gravur inklusive" && t.Id > 1);
        Assert.Contains(texte, t => t.Artikelnummer == "R2001" && t.Text == "Steine wählbar");
    }

    [Fact]
    public async Task Kalkulationsdaten()
    {
        var service = api.Get<ICalculationDataService>();

        // KalkulationExistAsync has one form per request type: by article number alone, and by
        // article number plus Legierung. R1002 has a calculation for 750 but not for 585.
        Assert.True(await service.KalkulationExistAsync(new KalkulationExistsRestRequest { Artikelnummer = "R1001" }));
        Assert.False(await service.KalkulationExistAsync(new KalkulationExistsRestRequest { Artikelnummer = "R2001" }));
        Assert.True(await service.KalkulationExistAsync(new KalkulationLegierungExistsRestRequest { Artikelnummer = "R1002", Legierung = "750" }));
        Assert.False(await service.KalkulationExistAsync(new KalkulationLegierungExistsRestRequest { Artikelnummer = "R1002", Legierung = "585" }));
        Assert.Equal(["R1001", "R1002"], await service.GetAllKalkulationArtikel());
    }

    [Fact]
    public async Task Debitoren()
    {
        var service = api.Get<IDebitorenService>();

        Assert.Equal("Goldschmiede Huber", (await service.LoadDebitorAsync(1002))!.Name);
        Assert.Equal(3, (await service.LoadDebitorenAsync()).Count);
        // Country 49 selects 1001 and 1003 and Vertreter 2 selects 1002 and 1003, so each filter
        // picks a different two of the three debtors.
        Assert.Equal([1001, 1003], (await service.LoadDebitorenByCountryAsync(49)).Select(d => d.Kdnr));
        Assert.Equal([1002, 1003], (await service.LoadDebitorenByVertreterAsync(2)).Select(d => d.Kdnr));
        Assert.Contains(await service.LoadDebitorenWithGeoAsync(), d => d.Kdnr == 1001 && d.Latitude == 52.52);
    }

    [Fact]
    public async Task Debitoren_UnknownKdnrGivesNull()
    {
        // The return type is nullable, which is why the Debitoren test dereferences it with !.
        Assert.Null(await api.Get<IDebitorenService>().LoadDebitorAsync(9999));
    }

    [Fact]
    public async Task DebitorKonfiguration()
    {
        var service = api.Get<IDebitorenConfigService>();

        // The save returns the stored configuration, and a separate load for 1003 must show the
        // same Bemerkung.
        var saved = await service.SaveDebitorConfigAsync(new DebitorConfig { Kdnr = 1003, Bemerkung = "Abholung" });

        Assert.Equal("Abholung", saved.Bemerkung);
        Assert.Equal("Abholung", (await service.LoadDebitorConfigAsync(1003)).Bemerkung);
    }

    [Fact]
    public async Task DebitorenListen()
    {
        var service = api.Get<IDebitorenListenService>();

        // The list belongs to customer 2001 and holds customer 1002, and the item must refer back
        // to the list's Id.
        var liste = await service.CreateKundenListeAsync(new CreateListItemRestRequest { Kdnr = 2001, Name = "Favoriten" });
        var item = await service.AddListItemToListAsync(new KundenListeItem { ListId = liste.Id, Kdnr = 1002 });

        Assert.Equal("Favoriten", Assert.Single(await service.GetKundenListsAsync(2001)).Name);
        var listItem = Assert.Single(await service.GetKundenListItemsAsync(liste.Id));
        Assert.Equal(1002, listItem.Kdnr);
        Assert.Equal(liste.Id, listItem.ListId);
        // Removing the same item a second time reports false, so the result tells whether
        // something was removed. After DeleteListAsync, customer 2001 has no lists left.
        Assert.True(await service.RemoveItemFromListAsync(item.Id));
        Assert.False(await service.RemoveItemFromListAsync(item.Id));
        Assert.True(await service.DeleteListAsync(liste.Id));
        Assert.Empty(await service.GetKundenListsAsync(2001));
    }

    [Fact]
    public async Task Metallfarben()
    {
        Assert.Contains(await api.Get<IFarbenService>().LoadAllFarbenAsync(), f => f.Farbnr == 2 && f.Bezeichnung == "Weißgold");
    }

    [Fact]
    public async Task Farbzuschlaege()
    {
        var service = api.Get<IFarbzuschlagService>();

        // Colour 2 (Weißgold) has surcharges 20 and 30 at widths 4 and 6.5. That is why the lookup
        // for width 6.5 gives 30 and why the Weißgold list matches the colour-2 list.
        Assert.Equal(30, (await service.LoadFarbZuschlagAsync(2, 6.5)).Zuschlag);
        Assert.Equal([4, 6.5], (await service.LoadFarbZuschlaegeAsync(2)).Select(z => z.Breite));
        // Without a colour number all three surcharges are returned, one more than colour 2 alone
        // has.
        Assert.Equal(3, (await service.LoadFarbZuschlaegeAsync()).Count);
        Assert.Equal([(4, 20), (6.5, 30)], (await service.LoadAllWeissgoldZuschlaegeAsync()).Select(z => (z.Breite, z.Zuschlag)));
    }

    [Fact]
    public async Task Feingehalte()
    {
        Assert.Equal(["585", "750"], (await api.Get<IFeingehaltService>().LoadAllFeingehalteAsync()).Select(f => f.Bezeichnung));
    }

    [Fact]
    public async Task Kundenumsatz()
    {
        var service = api.Get<IKundenUmsatzService>();

        // The result is nullable, so ! dereferences it. An unknown number yields null, as the next
        // test shows.
        Assert.Equal(125000.50m, (await service.LoadUmsatzAsync(1001))!.Umsatz);
        Assert.Equal(2, (await service.LoadAllAsync())!.Count);
    }

    [Fact]
    public async Task Kundenumsatz_FailedResultGivesNull()
    {
        Assert.Null(await api.Get<IKundenUmsatzService>().LoadUmsatzAsync(9999));
    }

    [Fact]
    public async Task Laender()
    {
        var service = api.Get<ILaenderService>();

        Assert.Equal(2, (await service.LoadLaenderAsync()).Count);
        Assert.Equal("Österreich", (await service.LoadLandAsync(43)).Name);
    }

    [Fact]
    public async Task Metalle()
    {
        var service = api.Get<IMetallService>();

        var saved = await service.SaveMetallAsync(new Metall { Bezeichnung = "Silber 925" });

        Assert.Equal("Silber 925", (await service.LoadMetallAsync(saved.Id))!.Bezeichnung);
        Assert.Contains(await service.LoadMetalleAsync(), m => m.Id == saved.Id);
        Assert.True(await service.DeleteMetallAsync(saved.Id));
        // As with stones, the second delete of the same id reports false.
        Assert.False(await service.DeleteMetallAsync(saved.Id));
    }

    [Fact]
    public async Task Preise()
    {
        var service = api.Get<IPreisService>();

        // Basis 1 gives 450 and 520. Under basis 2, which LoadCurrentBasisAsync reports as
        // current, R1001 costs 470 and R1002 costs 545.
        Assert.Equal([450m, 520m], (await service.LoadAllPreiseAsync(1)).Select(p => p.Preis));
        Assert.Contains("R2001", (await service.LoadAllPreiseByFileAsync(2)).Content);
        Assert.Equal(470m, Assert.Single(await service.LoadPreiseAsync(new ArtikelPreisRestRequest { BasisId = 2, Artikelnummern = ["R1001"] })).Preis);
        Assert.Equal(545m, Assert.Single(await service.LoadArtikelPreisinfoAsync(new ArtikelPreisInfoRestRequest { BasisId = 2, Artikelnummer = "R1002" })).Preis);
        // The pair request names a Dame and a Herr article and returns two prices, the first being
        // R1001's 470 under basis 2.
        Assert.Equal([470m, 990m], (await service.LoadPaarpreiseAsync(new PaarpreisRestRequest { BasisId = 2, ArtikelnummerDame = "R1001", ArtikelnummerHerr = "R2001" })).Select(p => p.Preis));
        Assert.Equal(2, await service.LoadCurrentBasisAsync());
        Assert.Equal([1, 2], await service.LoadAllBasisAsync());
    }

    [Fact]
    public async Task Stuecklisten()
    {
        var service = api.Get<IStuecklistenService>();

        // R2001's Stueckliste has two lines, with quantities 12 and 1 in that order.
        Assert.Equal([12, 1], (await service.LoadStuecklisteAsync(new StuecklistenRequest { Artikelnummer = "R2001" })).Select(t => t.Menge));
        Assert.Equal(3, (await service.LoadStuecklistenAsync()).Count);
    }

    [Fact]
    public async Task Vertreter()
    {
        var service = api.Get<IVertreterService>();

        Assert.Equal(2, (await service.LoadVertreterAsync()).Count);
        // LoadVertreterAsync is overloaded: without arguments it returns the list, and with an id
        // it returns a single entry.
        Assert.Equal("Anna Lang", (await service.LoadVertreterAsync(2)).Name);
    }

    [Fact]
    public async Task Waehrungen()
    {
        var service = api.Get<IWaehrungsService>();

        Assert.Equal(2, (await service.LoadWaehrungenAsync()).Count);
        Assert.Equal(0.94m, (await service.LoadWaehrungAsync(2)).Kurs);
    }
}
