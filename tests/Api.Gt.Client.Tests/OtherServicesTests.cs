using System.Text;
using Api.Core.Models;
using Api.Core.Models.RestRequests.Etiketten;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Gt.Client.Services;
using Api.Gt.Client.Services.Etiketten;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class OtherServicesTests(StandIn api)
{
    [Fact]
    public async Task Dsgvo()
    {
        var service = api.Get<IDsgvoService>();

        // A Dsgvo check for Kdnr 6001 fails until LogDsgvoAsync has recorded an entry for it, and
        // succeeds afterwards.
        Assert.False((await service.CheckDsgvoAsync(6001)).Success);
        Assert.True((await service.LogDsgvoAsync(new DsgvoLogModel { Kdnr = 6001, Benutzer = "admin", Grund = "Auskunft" })).Success);
        Assert.True((await service.CheckDsgvoAsync(6001)).Success);
    }

    [Fact]
    public async Task Etiketten()
    {
        var etiketten = await api.Get<IEtikettenService>().CreateEtikettenAsync(new EtikettenPrintRequest { Artikelnummern = ["R1001", "R1002"] });

        Assert.Equal("R1001, R1002", Encoding.UTF8.GetString(etiketten.Pdf));
    }

    [Fact]
    public async Task Profilbild()
    {
        var service = api.Get<IProfilImageService>();

        var settings = await service.GetDefaultSettingsAsync();
        var image = await service.CreateImageAsync(new ProfilImageRequest { Profil = "P1", Settings = settings });

        Assert.Equal("P1, 800, 400", Encoding.UTF8.GetString(image.Image));
    }
}
