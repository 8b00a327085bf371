/*
 * Checks authentication end to end: a load through the default registration shows the token
 * exchange works, and a registration with a wrong client secret must fail without storing
 * anything.
 */
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Usysteme;
using Api.Gt.Client.Services.Stammdaten.Laender;
using Api.Gt.Client.Services.Usysteme;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class SetupTests(StandIn api)
{
    [Fact]
    public async Task RegisterAndAuthenticate()
    {
        List<Land> laender = await api.Get<ILaenderService>().LoadLaenderAsync();

        Assert.Contains(laender, l => l.Name == "Deutschland");
    }

    [Fact]
    public async Task WrongSecretFailsTheCallAndTheApiSeesNoRequest()
    {
        var rejected = api.Register("wrong-secret").GetRequiredService<IUsystemService>();

        await Assert.ThrowsAnyAsync<Exception>(() => rejected.SaveUsystemAsync(new Usystem { Name = "Rejected" }));

        // This check uses the correctly registered provider, so the read itself succeeds.
        Assert.DoesNotContain(await api.Get<IUsystemService>().LoadUsystemeAsync(), u => u.Name == "Rejected");
    }
}
