/*
 * Hosts the stub API once for the whole test collection and hands out client services wired
 * against it. InitializeAsync starts the app, then builds the default provider from the app's own
 * configuration. Register builds a separate provider for any secret on a fresh ServiceCollection,
 * and Get resolves from the default provider.
 */
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Settings;
using ApiGt.Stub;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Gt.Client.Tests;

/// <summary>
/// Starts the stand-in in-process on a free port and registers the library as a caller does, with AddApiGtClient.
/// </summary>
public sealed class StandIn : IAsyncLifetime
{
    private WebApplication _app = null!;
    private IServiceProvider _services = null!;

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port. The bound address is only in Urls
        // after StartAsync, so Register must run after it.
        _app = StubApp.Create(["--urls", "http://127.0.0.1:0"]);
        await _app.StartAsync();
        _services = Register(_app.Configuration["Stub:ClientSecret"]!);
    }

    public IServiceProvider Register(string clientSecret) => new ServiceCollection().AddApiGtClient(new ApiGtSettings
    {
        AuthSettings = new AuthSettings
        {
            TokenEndpoint = _app.Urls.First() + "/connect/token",
            ClientId = _app.Configuration["Stub:ClientId"]!,
            ClientSecret = clientSecret,
            Scopes = "api.gt"
        },
        ServiceSettings = new ServiceSettings { ServiceUrl = _app.Urls.First() }
    }).BuildServiceProvider();

    public T Get<T>() where T : notnull => _services.GetRequiredService<T>();

    public Task DisposeAsync() => _app.DisposeAsync().AsTask();
}

/// <summary>
/// xUnit creates one StandIn for all classes in this collection and runs them one after another, so
/// tests see each other's writes.
/// </summary>
[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>;
