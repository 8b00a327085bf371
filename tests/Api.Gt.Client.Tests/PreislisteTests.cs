/*
 * Exercises the price-list client services (article filters, price-list configuration and stones)
 * against the shared StandIn and asserts on the data it serves. Each test resolves its service
 * from the fixture, writes through it and reads back, so the next call checks what the previous
 * call did. Filters and stones created here are deleted again within the same test. The last test
 * runs some calls under German culture to check that decimal arguments still reach the API.
 */
using System.Globalization;
using Api.Core.Models.Preisliste;
using Api.Gt.Client.Services.Preisliste;
using Api.Gt.Client.Services.Stammdaten.Farbzuschlaege;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class PreislisteTests(StandIn api)
{
    [Fact]
    public async Task PreislistenFilter()
    {
        var service = api.Get<IFilterService>();

        var saved = await service.SaveArtikelFilterAsync(new ArtikelFilter { Name = "Wellen", Artikelnummer = "R1002" });

        Assert.Contains(await service.GetArtikelFilterAsync(), f => f.Id == saved!.Id && f.Name == "Wellen");
        // The lowercase term "memoire" must find the entry named "Memoire Ring", so the search
        // ignores case, and Assert.Single also requires exactly one hit.
        Assert.Equal("Memoire Ring", Assert.Single(await service.SearchForFilterAsync("memoire")).Bezeichnung);
        Assert.True(await service.DeleteFilterAsync(saved!.Id));
        Assert.DoesNotContain(await service.GetArtikelFilterAsync(), f => f.Id == saved.Id);
        // Assert.Equal on sequences compares element by element, so these expectations also fix
        // the order in which the API returns the entries.
        Assert.Equal(["585", "750"], (await service.GetLegierungFilterAsync()).Select(f => f.Legierung));
        Assert.Equal(2, (await service.GetGravurFilterAsync()).Count);
        Assert.Equal(["Sonne", "Mond", "Morgen"], (await service.GetSonneMondMorgenAsync()).Select(f => f.Name));
    }

    [Fact]
    public async Task PreislistenKonfiguration()
    {
        var service = api.Get<IPreislistenService>();
        var config = await service.GetPreislisteConfigAsync();
        config.Titel = "Preisliste 2027";

        Assert.Equal(2, (await service.GetAvailablePhotokartenAsync())!.Count);
        Assert.True(await service.SavePreislisteConfigAsync(config));
        Assert.Equal("Preisliste 2027", (await service.GetPreislisteConfigAsync()).Titel);
    }

    [Fact]
    public async Task PreislistenSteine()
    {
        var service = api.Get<IPreislistenSteinService>();

        Assert.Equal(500m, (await service.SaveStoneAsync(new Stein { Type = 3, Carat = 0.2, Preis = 500 })).Preis);
        Assert.Equal(0.2, Assert.Single(await service.LoadStonesByTypeAsync(3)).Carat);
        Assert.Contains(await service.LoadAllStonesAsync(), s => s.Type == 1 && s.Carat == 0.1);
        Assert.Equal(["Brillant", "Prinzess"], (await service.LoadAllStoneTypesAsync()).Select(t => t.Bezeichnung));
        Assert.True(await service.DeleteStoneAsync(3, 0.2));
        // A second delete of the same type and carat reports false, so the result tells whether a
        // stone was actually removed.
        Assert.False(await service.DeleteStoneAsync(3, 0.2));
    }

    [Fact]
    public async Task NumbersInTheUrl_GoOutWithAPointUnderGermanCulture()
    {
        var steine = api.Get<IPreislistenSteinService>();
        await steine.SaveStoneAsync(new Stein { Type = 4, Carat = 0.25, Preis = 700 });
        var culture = CultureInfo.CurrentCulture;
        // de-DE writes 6.5 as "6,5" and 0.25 as "0,25". The surcharge lookup and the delete by
        // carat must still send values the API can match.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(30, (await api.Get<IFarbzuschlagService>().LoadFarbZuschlagAsync(2, 6.5)).Zuschlag);
            Assert.True(await steine.DeleteStoneAsync(4, 0.25));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // This check runs after the culture is restored and confirms that the delete made under
        // de-DE really removed the stone.
        Assert.Empty(await steine.LoadStonesByTypeAsync(4));
    }
}
