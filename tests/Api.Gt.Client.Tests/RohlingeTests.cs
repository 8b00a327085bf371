/*
 * Tests the Rohling client service against the shared StandIn: weight calculation, general and
 * per-customer configuration, metals, the metal basis, stone prices, a Meldung text and orders.
 * Every test goes through the Service property, which resolves IRohlingService from the fixture on
 * each access. Most tests save something and read it back, so a later call verifies an earlier
 * one. The configuration for customer 3001 is created and deleted again inside its test.
 */
using Api.Core.Models.RestRequests.Rohlinge;
using Api.Core.Models.Rohlinge;
using Api.Gt.Client.Services.Rohlinge;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class RohlingeTests(StandIn api)
{
    private IRohlingService Service => api.Get<IRohlingService>();

    [Fact]
    public async Task RohlingGewicht()
    {
        var result = await Service.CalculateRohlingAsync(new RohlingCalculationRequest { MetallId = 1, Breite = 5, Hoehe = 2, Ringweite = 54 });

        // The expected weight is Ringweite × Breite × Hoehe / 1000 × 13.2: 54·5·2 = 540, then /
        // 1000 = 0.54, then × 13.2 = 7.128. It is compared to 6 decimal places so floating-point
        // rounding does not fail the test.
        Assert.Equal(54 * 5 * 2 / 1000.0 * 13.2, result.Gewicht, 6);
    }

    [Fact]
    public async Task RohlingGewicht_UnknownMetalFails()
    {
        // Metal id 99 is not known to the StandIn, and the call must then throw
        // HttpRequestException instead of returning a result.
        await Assert.ThrowsAsync<HttpRequestException>(() => Service.CalculateRohlingAsync(new RohlingCalculationRequest { MetallId = 99, Breite = 5, Hoehe = 2, Ringweite = 54 }));
    }

    [Fact]
    public async Task RohlingKonfiguration()
    {
        // The general configuration and customer 1001 carry different surcharges (10 and 12.5), so
        // the per-customer load is seen to return the customer's own entry.
        Assert.Equal(10m, (await Service.LoadRohlingConfigAsync()).Aufschlag);
        Assert.Equal(12.5m, (await Service.LoadRohlingConfigForKundeAsync(1001)).Aufschlag);

        // The configuration for 3001 must exist before it can be loaded and changed. The test
        // deletes it at the end and checks that LoadIdsAsync no longer lists it.
        await Service.CreateConfigAsync(new CreateRohlingKundeRequest { Kdnr = 3001 });
        var config = await Service.LoadRohlingConfigForKundeAsync(3001);
        config.Aufschlag = 7;
        Assert.Equal(7m, (await Service.SaveRohlingConfigAsync(config)).Aufschlag);
        Assert.Equal(7m, (await Service.LoadRohlingConfigForKundeAsync(3001)).Aufschlag);
        Assert.Contains(await Service.LoadIdsAsync(), c => c.Kdnr == 3001 && c.Id == config.Id);

        await Service.DeleteConfigAsync(3001);
        Assert.DoesNotContain(await Service.LoadIdsAsync(), c => c.Kdnr == 3001);
    }

    [Fact]
    public async Task RohlingMetalleUndMetallBasis()
    {
        Assert.True(await Service.SaveMetallAsync(new MetallRohlinge { Bezeichnung = "Palladium 950", Dichte = 12.0 }));
        var palladium = Assert.Single(await Service.LoadMetalleAsync(), m => m.Bezeichnung == "Palladium 950");
        Assert.Equal(12.0, (await Service.LoadMetallAsync(palladium.Id)).Dichte);

        var basis = await Service.LoadMetallBasisAsync();
        // Adding 5 to the stored price lets the read-back check work whatever value was there
        // before.
        basis.Preis += 5;
        Assert.True(await Service.SaveMetallBasisAsync(basis));
        Assert.Equal(basis.Preis, (await Service.LoadMetallBasisAsync()).Preis);
    }

    [Fact]
    public async Task RohlingSteinpreise()
    {
        var saved = await Service.SaveSteinAsync(new SteinPreis { Typ = 2, Carat = 0.1, Preis = 150 });

        Assert.Equal(150m, (await Service.LoadSteinAsync(saved.Id)).Preis);
        Assert.Contains(await Service.LoadSteineAsync(), s => s.Id == saved.Id);
        Assert.All(await Service.LoadSteineByTypeAsync(1), s => Assert.Equal(1, s.Typ));
        Assert.Equal(["Brillant", "Prinzess"], (await Service.LoadSteinTypenAsync()).Select(t => t.Bezeichnung));
    }

    [Fact]
    public async Task RohlingMeldung()
    {
        // Saving returns a result whose Success flag is checked. The Meldung is then read back and
        // compared as a pair of text and active flag.
        Assert.True((await Service.SaveMeldungAsync(new Meldung { Text = "Betriebsferien", Aktiv = false })).Success);

        var meldung = await Service.LoadMeldungAsync();
        Assert.Equal(("Betriebsferien", false), (meldung.Text, meldung.Aktiv));
    }

    [Fact]
    public async Task RohlingBestellung()
    {
        var order = await Service.CreateOrderAsync();
        order.Kdnr = 1001;

        var sent = await Service.SetOrderAsync(order);
        // The same order is sent twice, once plain and once with a PDF, and the two calls must
        // return different Belegnummer values.
        var withPdf = await Service.CreateOrderPdfAsync(order);

        Assert.True(sent.Success && withPdf.Success);
        Assert.NotEqual(sent.Belegnummer, withPdf.Belegnummer);
        Assert.Equal(15400m, (await Service.LoadRohlingUmsatzUebersichtAsync(1001)).Umsatz);
    }
}
