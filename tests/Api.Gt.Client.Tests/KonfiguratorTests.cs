using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Gt.Client.Services.Konfigurator.Cache;
using Api.Gt.Client.Services.Konfigurator.Calculation;
using Api.Gt.Client.Services.Konfigurator.CustomerDoc;
using Api.Gt.Client.Services.Konfigurator.FassungOberflaechenBlacklist;
using Api.Gt.Client.Services.Konfigurator.Fassungen;
using Api.Gt.Client.Services.Konfigurator.FassungenMetallBlacklist;
using Api.Gt.Client.Services.Konfigurator.Kerben;
using Api.Gt.Client.Services.Konfigurator.Kunden;
using Api.Gt.Client.Services.Konfigurator.Memoires;
using Api.Gt.Client.Services.Konfigurator.Metalle;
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
using Api.Gt.Client.Services.Rohlinge;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class KonfiguratorTests(StandIn api)
{
    [Fact]
    public async Task KonfiguratorKunden()
    {
        var service = api.Get<IKundenService>();

        // Create and save both carry Kdnr 5001. The save is matched by the Id returned here and
        // replaces the name, which the plain and complete reads then show.
        var kunde = await service.CreateKundeAsync(new KonfiguratorCreateKundeRequest { Kdnr = 5001, Name = "Juwelier Nord" });
        var saved = await service.SaveKundeCompleteAsync(new KonfiguratorKundeSaveRequest { Id = kunde.Id, Kdnr = 5001, Name = "Juwelier Nordost" });

        Assert.Equal("Juwelier Nordost", saved.Name);
        Assert.Equal("Juwelier Nordost", (await service.GetKundeAsync(kunde.Id)).Name);
        Assert.Equal(5001, (await service.GetKundeCompleteAsync(kunde.Id)).Kdnr);
        Assert.Contains(await service.LoadAllKundenAsync(), k => k.Id == kunde.Id);
        // Deletion is keyed by Kdnr, not by Id, so the second call finds nothing left and returns
        // false.
        Assert.True(await service.DeleteKundeAsync(5001));
        Assert.False(await service.DeleteKundeAsync(5001));
    }

    [Fact]
    public async Task Fassungen()
    {
        var service = api.Get<IFassungsService>();

        // The returned Fassung carries the Id the server assigned. Renaming it changes only this
        // local copy until SaveFassungenAsync sends it.
        var fassung = await service.AddFassungAsync(new CreateKonfiguratorFassungRequest { KundeId = 7, Bezeichnung = "Krappe" });
        fassung.Bezeichnung = "Zarge";

        Assert.True(await service.SaveFassungenAsync(fassung));
        // Assert.Single needs Kunde 7 to hold exactly this one Fassung, so other tests must not
        // add Fassungen under that Kunde id.
        Assert.Equal("Zarge", Assert.Single(await service.LoadFassungenForKundeAsync(7)).Bezeichnung);
        // Delete takes the Kunde id first and the Fassung id second.
        Assert.True(await service.DeleteFassungAsync(7, fassung.Id));
        Assert.False(await service.DeleteFassungAsync(7, fassung.Id));
    }

    [Fact]
    public async Task FassungMetallBlacklist()
    {
        var service = api.Get<IFassungenMetallBlacklistService>();

        // Unlike the Fassung–Oberfläche blacklist below, adding here returns the new entry's id,
        // and removal takes only that id. The second argument, 2, comes back as the MetallId of
        // the single entry listed for 11.
        var id = await service.AddFassungMetallBlacklistItemsAsync(11, 2);

        Assert.Equal(2, Assert.Single(await service.LoadFassungMetallBlacklistItemsAsync(11)).MetallId);
        Assert.True(await service.RemoveFassungMetallBlacklistItemsAsync(id));
        Assert.Empty(await service.LoadFassungMetallBlacklistItemsAsync(11));
    }

    [Fact]
    public async Task FassungMetallBlacklist_FailedResultThrowsWithItsMessage()
    {
        // 9999 was never added, so removal fails. The service raises this as an Exception whose
        // message contains the id, and ThrowsAsync<Exception> passes only for that exact type, not
        // for a subclass.
        var error = await Assert.ThrowsAsync<Exception>(() => api.Get<IFassungenMetallBlacklistService>().RemoveFassungMetallBlacklistItemsAsync(9999));

        Assert.Contains("9999", error.Message);
    }

    [Fact]
    public async Task FassungOberflaechenBlacklist()
    {
        var service = api.Get<IFassungOberflaechenBlacklistService>();

        // This blacklist is keyed by the pair (12, 3) for add and remove alike, and it returns
        // bool instead of an id. The 3 is listed back as Typ.
        Assert.True(await service.AddOberflaechenToBlacklistAsync(12, 3));
        Assert.Equal(3, Assert.Single(await service.LoadBlacklistOberflaechenItemsAsync(12)).Typ);
        Assert.True(await service.RemoveOberflaecheFromBlacklistAsync(12, 3));
        // Removing the same pair again finds no entry and gives false.
        Assert.False(await service.RemoveOberflaecheFromBlacklistAsync(12, 3));
    }

    [Fact]
    public async Task KonfiguratorKerben()
    {
        var service = api.Get<IKerbenService>();

        // The Kunde id 8 is passed after the DTO here, while Fassungen carry KundeId inside their
        // create request.
        var kerbe = await service.AddKerbeToKundeAsync(new KonfiguratorKerbeDto { Bezeichnung = "V-Kerbe" }, 8);
        kerbe.Bezeichnung = "U-Kerbe";

        // After the save, the Kerbe is read back by its own id and found as the only entry for
        // Kunde 8.
        Assert.True(await service.SaveKerbeAsync(kerbe));
        Assert.Equal("U-Kerbe", (await service.LoadKerbeAsync(kerbe.Id)).Bezeichnung);
        Assert.Equal(kerbe.Id, Assert.Single(await service.LoadKerbenForKundeAsync(8)).Id);
        Assert.True(await service.DeleteKerbeAsync(8, kerbe.Id));
        Assert.False(await service.DeleteKerbeAsync(8, kerbe.Id));
    }

    [Fact]
    public async Task Memoires()
    {
        var service = api.Get<IMemoireService>();

        // Memoires are deleted by their id alone, with no Kunde id.
        var memoire = await service.AddMemoireAsync(new KonfiguratorMemoireDto { Bezeichnung = "Halbmemoire" }, 9);

        Assert.Equal("Halbmemoire", Assert.Single(await service.LoadMemoiresForKundeAsync(9)).Bezeichnung);
        Assert.True(await service.DeleteMemoireAsync(memoire.Id));
        Assert.False(await service.DeleteMemoireAsync(memoire.Id));
    }

    [Fact]
    public async Task KonfiguratorMetalle()
    {
        var service = api.Get<IMetallService>();

        // Reads seeded data: Kunde 1 has two metals, and the one with id 2 is loaded, switched to
        // Aktiv and saved. The test does not switch it back, so that metal stays active for later
        // calls.
        var platin = await service.LoadMetallAsync(1, 2);
        platin.Aktiv = true;

        Assert.Equal(2, (await service.LoadMetalleFromKundeAsync(1)).Count);
        Assert.True(await service.SaveMetallAsync(platin));
        Assert.True((await service.LoadMetallAsync(1, 2)).Aktiv);
    }

    [Fact]
    public async Task Oberflaechen()
    {
        var service = api.Get<IOberflaechenService>();

        // Typ 1 and Kunde 10 are the creation keys. DeleteOberflaecheAsync takes the Oberflaeche
        // id first and the Kunde id second, the reverse of DeleteFassungAsync and
        // DeleteKerbeAsync.
        var oberflaeche = await service.AddOberflaecheToKundeAsync(new KonfiguratorOberflaecheDto { Typ = 1, Bezeichnung = "Eismatt" }, 10);
        oberflaeche.Bezeichnung = "Längsmatt";

        Assert.True(await service.SaveOberflaecheAsync(oberflaeche));
        Assert.Equal("Längsmatt", Assert.Single(await service.LoadOberflaechenForKundeAsync(10)).Bezeichnung);
        Assert.True(await service.DeleteOberflaecheAsync(oberflaeche.Id, 10));
        Assert.False(await service.DeleteOberflaecheAsync(oberflaeche.Id, 10));
    }

    [Fact]
    public async Task OberflaecheProfilformBlacklist()
    {
        var service = api.Get<IOberflaecheProfilformBlacklistService>();

        // Returns the new entry's id. The second argument, 30, is listed back as ProfilformId for
        // Kunde 20.
        var id = await service.AddOberflaecheProfilformBlacklistItemsAsync(20, 30);

        Assert.Equal(30, Assert.Single(await service.LoadOberflaecheProfilformBlacklistForKundeAsync(20)).ProfilformId);
        Assert.True(await service.RemoveOberflaecheProfilformBlacklistItemAsync(id));
        Assert.False(await service.RemoveOberflaecheProfilformBlacklistItemAsync(id));
    }

    [Fact]
    public async Task Preisinfo()
    {
        var service = api.Get<IPreisInfoService>();

        // Preis- and TechInfo have no id of their own: each is saved with KundeId 11 and found
        // again by that Kunde id alone.
        Assert.True(await service.SavePreisInfoAsync(new KonfiguratorPreisInfoDto { KundeId = 11, Text = "inkl. MwSt." }));
        Assert.Equal("inkl. MwSt.", (await service.LoadPreisInforForKundeAsync(11))!.Text);
    }

    [Fact]
    public async Task Techinfo()
    {
        var service = api.Get<ITechInfoService>();

        Assert.True(await service.SaveTechInfoAsync(new KonfiguratorTechInfoDto { KundeId = 11, Text = "Ringweite 48 bis 72" }));
        Assert.Equal("Ringweite 48 bis 72", (await service.LoadTechInforForKundeAsync(11)).Text);
    }

    [Fact]
    public async Task Profilformen()
    {
        var service = api.Get<IProfilformService>();

        // The first rename is checked through CheckIfProfilformNameExistsAsync. "Rund" was never
        // saved for Kunde 12, so that check must come back false.
        var profilform = await service.CreateProfilformAsync(new KonfiguratorCreateProfilformRequest { KundeId = 12, Name = "Flach" });
        profilform.Name = "Flach gewölbt";

        Assert.True(await service.SaveProfilformAsync(profilform));
        Assert.True(await service.CheckIfProfilformNameExistsAsync(12, "Flach gewölbt"));
        Assert.False(await service.CheckIfProfilformNameExistsAsync(12, "Rund"));
        // If the name travels in a URL, an unescaped '#' would cut it off at the fragment and the
        // server would see only "Flach ". This check therefore passes only when the whole name
        // arrives.
        profilform.Name = "Flach #2";
        Assert.True(await service.SaveProfilformAsync(profilform));
        Assert.True(await service.CheckIfProfilformNameExistsAsync(12, "Flach #2"));
        // Both the full and the simple list for Kunde 12 must hold just this Profilform.
        Assert.Equal(profilform.Id, Assert.Single(await service.LoadProfilformenForKundeAsync(12)).Id);
        Assert.Equal(profilform.Id, Assert.Single(await service.LoadProfilformenSimpleForKundeAsync(12)).Id);
        Assert.True(await service.DeleteProfilformAsync(profilform.Id));
        Assert.False(await service.DeleteProfilformAsync(profilform.Id));
    }

    [Fact]
    public async Task Profile()
    {
        var service = api.Get<IProfilService>();

        // Two profiles share Profilform 40. Setting B as default and then A must leave only A as
        // default, so the list reads [("A2", true), ("B", false)]. Assert.Equal compares the
        // sequences in order, so the load must also return A before B.
        var a = await service.CreateProfileAsync(new KonfiguratorCreateProfilRequest { ProfilformId = 40, Bezeichnung = "A" });
        var b = await service.CreateProfileAsync(new KonfiguratorCreateProfilRequest { ProfilformId = 40, Bezeichnung = "B" });
        a.Bezeichnung = "A2";

        Assert.True(await service.SaveProfileAsync(a));
        Assert.True(await service.SetDefautProfileAsync(b.Id));
        Assert.True(await service.SetDefautProfileAsync(a.Id));
        Assert.Equal([("A2", true), ("B", false)], (await service.LoadProfileForProfilformAsync(40)).Select(p => (p.Bezeichnung, p.IsDefault)));
        Assert.True(await service.DeleteProfileAsync(a.Id));
        Assert.False(await service.DeleteProfileAsync(a.Id));
    }

    [Fact]
    public async Task Steine()
    {
        var service = api.Get<ISteinService>();

        // The Stein is keyed by Kunde 13 and Typ 1, the same pair the LoadSteinRequest below uses
        // to find it again.
        var stein = await service.AddSteinToKundeAsync(new KonfiguratorSteinDto { Typ = 1, Bezeichnung = "Brillant 1 mm" }, 13);
        stein.Bezeichnung = "Brillant 1,5 mm";

        // The Steinformen of Typ 1 come from seed data and are compared in order: Brillant, then
        // Prinzess.
        Assert.Equal(["Brillant", "Prinzess"], (await service.LoadSteinformenAsync(1)).Select(f => f.Bezeichnung));
        Assert.True(await service.SaveSteinForKundeAsync(stein));
        Assert.Equal("Brillant 1,5 mm", Assert.Single(await service.LoadSteineFromKundeTypAsync(new LoadSteinRequest { KundeId = 13, Typ = 1 })).Bezeichnung);
        Assert.True(await service.DeleteSTeinAsync(stein.Id));
        Assert.False(await service.DeleteSTeinAsync(stein.Id));
    }

    [Fact]
    public async Task Steine_FailedResultGivesNull()
    {
        // For Typ 9 this load gives null rather than throwing, as the Metall blacklist removal
        // above does.
        Assert.Null(await api.Get<ISteinService>().LoadSteineFromKundeTypAsync(new LoadSteinRequest { KundeId = 13, Typ = 9 }));
    }

    [Fact]
    public async Task Sternenhimmel()
    {
        var service = api.Get<ISternenhimmelService>();

        // The Stein and the Perlierer are added under the new Sternenhimmel's id. Each returned
        // DTO carries that id as SternenhimmelId, and both are checked together as one tuple.
        var himmel = await service.CreateSternenhimmelAsync(new KonfiguratorKundeSternenhimmelCreateRequest { KundeId = 14, Bezeichnung = "Nacht" });
        var stein = await service.AddSternenhimmelSteinAsync(new KonfiguratorSternenhimmelSteinDto { Bezeichnung = "Stern" }, himmel.Id);
        var perlierer = await service.AddSternenhimmelPerliererAsync(new KonfiguratorSternenhimmelPerliererDto { Bezeichnung = "Perle" }, himmel.Id);
        himmel.Bezeichnung = "Sternennacht";

        Assert.True(await service.SaveSternenhimmelAsync(himmel));
        Assert.Equal("Sternennacht", Assert.Single(await service.LoadSternenhimmelForKundeAsync(14)).Bezeichnung);
        Assert.Equal((himmel.Id, himmel.Id), (stein.SternenhimmelId, perlierer.SternenhimmelId));
        Assert.True(await service.SaveSternenhimmelSteinAsync(stein));
        Assert.True(await service.SaveSternenhimmelPerliererAsync(perlierer));
        // Both children are deleted before their Sternenhimmel.
        Assert.True(await service.DeleteSternenhimmelSteinAsync(stein.Id));
        Assert.False(await service.DeleteSternenhimmelSteinAsync(stein.Id));
        Assert.True(await service.DeleteSternenhimmelPerliererAsync(perlierer.Id));
        Assert.True(await service.DeleteSternenhimmelAsync(himmel.Id));
        Assert.False(await service.DeleteSternenhimmelAsync(himmel.Id));
    }

    [Fact]
    public async Task SubKunden()
    {
        var service = api.Get<ISubKundenService>();

        // SaveSubKundeAsync creates the SubKunde under Kunde 15 and returns its id.
        // CheckSubKundeAsync maps that id back to the owning Kunde id, 15.
        var id = await service.SaveSubKundeAsync(new KonfiguratorSubKundeDto { Name = "Filiale Süd" }, 15);

        Assert.Equal("Filiale Süd", Assert.Single(await service.LoadSubKundenAsync(15)).Name);
        Assert.Equal(15, await service.CheckSubKundeAsync(id));
        Assert.True(await service.DeleteSubKundeAsync(id));
        Assert.False(await service.DeleteSubKundeAsync(id));
    }

    [Fact]
    public async Task KonfiguratorStatistik()
    {
        // Reads seeded figures: the turnover for 1001 must be exactly 48200, compared as decimal.
        Assert.Equal(48200m, (await api.Get<IStatistikService>().LoadKonfiguratorUmsatzUebersichtAsync(1001)).Umsatz);
    }

    [Fact]
    public async Task Angebot()
    {
        var service = api.Get<IOfferService>();
        // The service hands out a new offer, which is given only Kdnr 1001 before SetOfferAsync
        // sends it. Success also needs a non-empty Belegnummer to come back.
        var offer = await service.CreateOfferAsync();
        offer.Kdnr = 1001;

        var response = await service.SetOfferAsync(offer);

        Assert.True(response.Success);
        Assert.False(string.IsNullOrEmpty(response.Belegnummer));
    }

    [Fact]
    public async Task Bestellung()
    {
        var service = api.Get<IOrderService>();
        var order = await service.CreateOrderAsync();
        order.Kdnr = 1002;

        var sent = await service.SetOrderAsync(order);
        // The same order goes through SetOrderAsync and SetOrderVkAsync, and each call yields its
        // own Belegnummer, so the two numbers must differ.
        var vk = await service.SetOrderVkAsync(order);

        Assert.True(sent.Success && vk.Success);
        Assert.NotEqual(sent.Belegnummer, vk.Belegnummer);
        // ReSetOrderAsync accepts a Belegnummer issued above and gives false for one never issued.
        Assert.True(await service.ReSetOrderAsync(new ReCreateOrderRequest { Belegnummer = sent.Belegnummer }));
        Assert.False(await service.ReSetOrderAsync(new ReCreateOrderRequest { Belegnummer = "unbekannt" }));
    }

    [Fact]
    public async Task Kundendokument()
    {
        // The order is sent as created, with no Kdnr set, together with the document id DOC-1.
        var order = await api.Get<IOrderService>().CreateOrderAsync();

        Assert.True((await api.Get<ICustomerDocumentService>().SetCustomerDocAsync(order, "DOC-1")).Success);
    }

    [Fact]
    public async Task CacheLeeren()
    {
        Assert.True(await api.Get<ICacheService>().ClearCacheAsync());
    }

    [Fact]
    public async Task RingKalkulation()
    {
        var basis = await api.Get<IRohlingService>().LoadMetallBasisAsync();

        var result = await api.Get<ICalculationService>().CalculateKonfiRingAsync(new V4KonfiRingCalculationRequest { KundeId = 1, MetallId = 1, Breite = 5, Hoehe = 2, Ringweite = 54 });

        // With Ringweite 54, Breite 5 and Hoehe 2, the expected price is 54 * 5 * 2 = 540, then /
        // 1000.0 = 0.54, then * 13.2 = 7.128, times the basis Preis. A basis of 50 would give
        // 356.4. The last argument allows a difference only beyond the sixth decimal place.
        Assert.Equal(54 * 5 * 2 / 1000.0 * 13.2 * (double)basis.Preis, (double)result!.Preis, 6);
    }
}
