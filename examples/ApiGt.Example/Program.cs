// The Api.Gt client's example: reads ApiGtSettings from appsettings.json, registers the library with
// AddApiGtClient and calls a few of its services.
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Gt.Client.Extensions;
using Api.Gt.Client.Services.Konfigurator.Kunden;
using Api.Gt.Client.Services.Stammdaten.Debitoren;
using Api.Gt.Client.Services.Stammdaten.Laender;
using Api.Gt.Client.Settings;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

// Builds settings from appsettings.json, registers the client library and calls three services in
// turn: it loads debitor 1001, lists every Land, then creates a Konfigurator Kunde and reads it
// back by the Id that the create call returned. AddJsonFile is not marked optional, so Build
// throws if the file is missing.
var settings = new ConfigurationBuilder().AddJsonFile("appsettings.json").Build().Get<ApiGtSettings>()!;
var services = new ServiceCollection().AddApiGtClient(settings).BuildServiceProvider();

// The result is treated as possibly null, so an absent debitor prints empty values instead of
// throwing.
var debitor = await services.GetRequiredService<IDebitorenService>().LoadDebitorAsync(1001);
Console.WriteLine($"Debitor {debitor?.Kdnr}: {debitor?.Name}");

foreach (var land in await services.GetRequiredService<ILaenderService>().LoadLaenderAsync())
    Console.WriteLine($"Land {land.Landnr}: {land.Name}");

var kunden = services.GetRequiredService<IKundenService>();
var kunde = await kunden.CreateKundeAsync(new KonfiguratorCreateKundeRequest { Kdnr = 1001, Name = "Juwelier Meyer" });
var gelesen = await kunden.GetKundeAsync(kunde.Id);
Console.WriteLine($"Konfigurator-Kunde {gelesen.Id} angelegt und gelesen: Kdnr {gelesen.Kdnr}, {gelesen.Name}");
