/*
 * Tests the Usystem services (records, their data, generated documents and turnover figures) and
 * the portal service against the shared StandIn. Records written in the Usysteme test are deleted
 * again inside it, so its final list holds only U1 and U2. The document tests decode the returned
 * bytes as UTF-8 text, because the documents served here contain the request's Usystem and
 * customer number as their content.
 */
using System.Text;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.Usysteme;
using Api.Gt.Client.Services.Portal;
using Api.Gt.Client.Services.Usysteme;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class UsystemeTests(StandIn api)
{
    [Fact]
    public async Task Usysteme()
    {
        var service = api.Get<IUsystemService>();

        Assert.Equal("Neu", (await service.SaveUsystemAsync(new Usystem { Name = "U9", Bezeichnung = "Neu" })).Bezeichnung);
        Assert.Equal("Neu", (await service.LoadUsystemAsync("U9")).Bezeichnung);
        Assert.Contains(await service.LoadUsystemNames(), u => u.Name == "U9");
        Assert.True(await service.DeleteUsystemAsync("U9"));
        // A second delete of U9 reports false, so the result reflects whether the record existed.
        Assert.False(await service.DeleteUsystemAsync("U9"));
        // The name contains & and #, which split a query or start a fragment when left unescaped
        // in a URL. Save, load and delete must all carry the name through intact.
        await service.SaveUsystemAsync(new Usystem { Name = "Ring & Co #2", Bezeichnung = "Neu" });
        Assert.Equal("Neu", (await service.LoadUsystemAsync("Ring & Co #2")).Bezeichnung);
        Assert.True(await service.DeleteUsystemAsync("Ring & Co #2"));
        // This runs after both deletions, so only U1 and U2 remain.
        Assert.Equal(["U1", "U2"], (await service.LoadUsystemeAsync()).Select(u => u.Name));
    }

    [Fact]
    public async Task UsystemDaten()
    {
        Assert.Equal(["R1001", "R1002"], (await api.Get<IUsystemDataService>().LoadAllAsync("U1")).Select(d => d.Artikelnummer));
    }

    [Fact]
    public async Task UsystemDokumente()
    {
        var service = api.Get<IUsystemDocumentService>();
        var u1 = new UsystemPreislistenDocumentRequest { Usystem = "U1", Kdnr = 1001 };
        var u2 = new UsystemPdfPreislisteRestRequest { Usystem = "U2", Kdnr = 1002 };

        var photokarte = await service.CreatePhotokartenPdfAsync(u1);
        Assert.Equal("photokarte_U1_1001.pdf", photokarte.FileName);
        Assert.Equal("U1, 1001", Encoding.UTF8.GetString(photokarte.Pdf));
        // Two identical requests give their contents joined by ", ", so the multi call yields one
        // part per request.
        Assert.Equal("U1, 1001, U1, 1001", Encoding.UTF8.GetString((await service.CreatePhotokartenPdfMultiAsync(new MultiPhotokartenRequest { Requests = [u1, u1] })).Pdf));
        Assert.Equal("image_U1_1001.png", (await service.CreatePhotokartenImageAsync(u1)).FileName);
        Assert.Equal("U2, 1002", Encoding.UTF8.GetString((await service.CreateUsystemPdfAsync(u2)).Pdf));
        Assert.Equal("multi_U2_1002.pdf", (await service.CreateUsystemPdfMuliAsync(new MultiUsystemPdfRequest { Requests = [u2] })).FileName);
    }

    [Fact]
    public async Task UsystemUmsatz()
    {
        var service = api.Get<IUsystemUmsatzService>();

        Assert.Equal(["U1", "U2"], (await service.LoadUsystemeFromKundeAsync(1001))!.Select(u => u.Name));
        Assert.Equal(["U1", "U2"], await service.LoadUsystemeAsync());
        Assert.Equal([1500m, 700m], (await service.LoadUmsatzKundeAsync(1001, 2026))!.Select(u => u.Umsatz));
        // The overload taking separate year, month and day covers one full year and finds only
        // 1000. The DateTime overload spans two years and adds the earlier year's 800.
        Assert.Equal(1000m, Assert.Single((await service.LoadUmsatzKundeDateRangeAsync(1001, 2025, 1, 1, 2025, 12, 31))!).Umsatz);
        Assert.Equal([800m, 1000m], (await service.LoadUmsatzKundeDateRangeAsync(1001, new DateTime(2024, 1, 1), new DateTime(2025, 12, 31)))!.Select(u => u.Umsatz));
        Assert.Equal([3300m, 700m], (await service.LoadUmsatzKundeKumuliertAsync(1001))!.Select(u => u.Umsatz));
        // The year count is derived from today so the expectation does not drift as the calendar
        // moves on. 3300 is 800 + 1000 + 1500, and the narrower call leaves 2500, which is 3300
        // without the earliest 800.
        Assert.Equal([2500m, 700m], (await service.LoadUmsatzKundeKumuliertAsync(1001, DateTime.Today.Year - 2024))!.Select(u => u.Umsatz));
        var detail = await service.LoadUmsatzKundeSystemAsync(new UsystemUmsatzRequest { Kdnr = 1001, Usystem = "U1" });
        // The U1 detail carries the same 3300 as U1's cumulative figure above.
        Assert.Equal((1001, 3300m), (detail!.Kdnr, detail.Umsatz));
    }

    [Fact]
    public async Task Portal()
    {
        var service = api.Get<IPortalService>();

        Assert.Equal(["U1", "U2"], (await service.LoadUsystemeFromKundeAsync(1001)).Select(u => u.Name));
        // The second argument narrows the result to U2 alone.
        Assert.Equal("U2", Assert.Single(await service.LoadUsystemeFromKundeAsync(1001, 2)).Name);
        Assert.Equal(["Ringwerk", "Goldform"], (await service.LoadMitbewerberAsync(1)).Select(m => m.Name));
        // The Mitbewerber data comes back with one entry per requested customer number, in the
        // order they were requested.
        Assert.Equal([(1001, 1), (1002, 2)], (await service.LoadMitbewerberDataAsync(new MitbewerberRequest { Mand = 1, Kdnrs = [1001, 1002] })).Select(m => (m.Kdnr, m.MitbewerberId)));
        Assert.Equal(["U1", "U2"], (await service.LoadUsystemUmsatzFromKundeAsync(new UsystemUmsatzRestRequest { Kdnr = 1001, Jahr = 2026 })).Select(u => u.Usystem));
        Assert.Equal("info@juwelier-meyer.de", (await service.LoadWebContactAsync(1001)).Email);
    }
}
