// Stand-in for the Api.Gt server; not the real server: one line a route that a service of the client calls,
// naming method, path, collection, key (a route value named after the record property) and the answer's shape.
using System.Text.Json.Nodes;

namespace ApiGt.Stub;

public static class Routes
{
    public static void Map(WebApplication app, Store s)
    {
        void Get(string path, Func<HttpContext, Task<IResult>> handler) => app.MapGet(path, handler);
        void Post(string path, Func<HttpContext, Task<IResult>> handler) => app.MapPost(path, handler);
        void Put(string path, Func<HttpContext, Task<IResult>> handler) => app.MapPut(path, handler);
        void Delete(string path, Func<HttpContext, Task<IResult>> handler) => app.MapDelete(path, handler);
        Task<Answer> Blank() => Task.FromResult(new Answer(new JsonObject(), ""));
        static bool Search(JsonObject record, JsonObject values) => record.Any(p => p.Value is JsonValue
            && values.Any(v => Store.Text(p.Value)!.Contains(Store.Text(v.Value)!, StringComparison.OrdinalIgnoreCase)));

        // Stammdaten
        Get("/api/v1/artikel", c => s.Find(c, "artikel").Plain());
        Get("/api/v1/artikel/artikelgruppe/{agr}", c => s.Find(c, "artikel").Plain());
        Get("/api/v1/artikel/file", c => s.Find(c, "artikel").File("artikel.json").Plain());
        Post("/api/v1/artikel", c => s.Find(c, "artikel").First().Plain());
        Post("/api/v1/artikel/search", c => s.Find(c, "artikel", Search).Plain());
        Get("/api/v1/artikel/cnc", c => s.Find(c, "cnc").Plain());
        Post("/api/v1/artikel/cnc", c => s.Find(c, "cnc").First().Plain());
        Get("/api/v1/artikel/artikelnummern", c => s.Find(c, "artikel").Plain());
        Get("/api/v1/artikelgruppen", c => s.Find(c, "artikelgruppen").Plain());
        Get("/api/v1/ArtikelBeschreibung/beschreibung/{bknr}", c => s.Find(c, "beschreibungen").First().Plain());
        Get("/api/v1/artikelzusatz", c => s.Find(c, "zusatztexte").Plain());
        Post("/api/v1/artikelzusatz/save", c => s.Save(c, "zusatztexte", "id").Plain());
        Post("/api/v1/artikelzusatz", c => s.Save(c, "zusatztexte", "id").Plain());
        Post("/api/v1/calculation/exists", c => s.Find(c, "kalkulationen").Any().Plain());
        Post("/api/v1/calculation/legierung/exists", c => s.Find(c, "kalkulationen").Any().Plain());
        Get("/api/v1/calculation", c => s.Find(c, "kalkulationen").Field("artikelnummer").Plain());
        Get("/api/v1/debitoren/debitor/{kdnr}", c => s.Find(c, "debitoren").First().Plain());
        Get("/api/v1/debitoren", c => s.Find(c, "debitoren").Plain());
        Get("/api/v1/debitoren/country/{landnr}", c => s.Find(c, "debitoren").Plain());
        Get("/api/v1/debitoren/vertreter/{vernr}", c => s.Find(c, "debitoren").Plain());
        Get("/api/v1/debitoren/geodaten", c => s.Find(c, "debitoren").Plain());
        Get("/api/v1/debitorenconfig/{kdnr}", c => s.Find(c, "debitorconfig").First().Plain());
        Put("/api/v1/debitorenconfig", c => s.Save(c, "debitorconfig", "kdnr").Plain());
        Post("/api/v1/debitorenlisten", c => s.Save(c, "kundenlisten", "id").Plain());
        Post("/api/v1/debitorenlisten/additem", c => s.Save(c, "kundenlistenitems", "id").Plain());
        Delete("/api/v1/debitorenlisten/{id}", c => s.Delete(c, "kundenlisten").Plain());
        Get("/api/v1/debitorenlisten/{kdnr}", c => s.Find(c, "kundenlisten").Plain());
        Get("/api/v1/debitorenlisten/items/{listId}", c => s.Find(c, "kundenlistenitems").Plain());
        Delete("/api/v1/debitorenlisten/items/{id}", c => s.Delete(c, "kundenlistenitems").Plain());
        Get("/api/v1/farben", c => s.Find(c, "farben").Plain());
        Get("/api/v1/farbzuschlag/{farbnr}/{breite}", c => s.Find(c, "farbzuschlaege").First().Plain());
        Get("/api/v1/farbzuschlaege/{farbnr}", c => s.Find(c, "farbzuschlaege").Plain());
        Get("/api/v1/farbzuschlaege", c => s.Find(c, "farbzuschlaege").Plain());
        Get("/api/v1/feingehalt", c => s.Find(c, "feingehalte").Plain());
        Get("/api/v1/kundenumsatz/{kdnr}", c => s.Find(c, "kundenumsatz").First().Wrap());
        Get("/api/v1/kundenumsatz", c => s.Find(c, "kundenumsatz").Wrap());
        Get("/api/v1/laender", c => s.Find(c, "laender").Plain());
        Get("/api/v1/laender/land/{landnr}", c => s.Find(c, "laender").First().Plain());
        Get("/api/v1/metalle", c => s.Find(c, "metalle").Plain());
        Get("/api/v1/metall/{id}", c => s.Find(c, "metalle").First().Plain());
        Post("/api/v1/metall", c => s.Save(c, "metalle", "id").Plain());
        Delete("/api/v1/metall/{id}", c => s.Delete(c, "metalle").Plain());
        Get("/api/v1/preise/{basisId}", c => s.Find(c, "preise").Plain());
        Get("/api/v1/preise/file/{basisId}", c => s.Find(c, "preise").File("preise.json").Plain());
        Post("/api/v1/preise", c => s.Find(c, "preise").Plain());
        Post("/api/v1/preise/preisinfo", c => s.Find(c, "preise").Plain());
        Post("/api/v1/preise/paare", c => s.Find(c, "preise").Plain());
        Get("/api/v1/preise/basis/current", c => s.Find(c, "basis").Last().Plain());
        Get("/api/v1/preise/basis/available", c => s.Find(c, "basis").Plain());
        Post("/api/v1/stuecklisten", c => s.Find(c, "stuecklisten").Plain());
        Get("/api/v1/stuecklisten", c => s.Find(c, "stuecklisten").Plain());
        Get("/api/v1/vertreter", c => s.Find(c, "vertreter").Plain());
        Get("/api/v1/vertreter/{vernr}", c => s.Find(c, "vertreter").First().Plain());
        Get("/api/v1/waehrungen", c => s.Find(c, "waehrungen").Plain());
        Get("/api/v1/waehrungen/waehrung/{waenr}", c => s.Find(c, "waehrungen").First().Plain());

        // Preisliste
        Get("/api/v1/filter/preisliste/artikelfilter", c => s.Find(c, "artikelfilter").Plain());
        Post("/api/v1/filter/preisliste/artikelfilter", c => s.Save(c, "artikelfilter", "id").Plain());
        Post("/api/v1/filter/preisliste/artikelfilter/search", c => s.Find(c, "artikelfilter", Search).Plain());
        Delete("/api/v1/filter/preisliste/artikelfilter/{id}", c => s.Delete(c, "artikelfilter").Plain());
        Get("/api/v1/filter/preisliste/legierungfilter", c => s.Find(c, "legierungfilter").Plain());
        Get("/api/v1/filter/preisliste/gravurfilter", c => s.Find(c, "gravurfilter").Plain());
        Get("/api/v1/filter/preisliste/sonnemond", c => s.Find(c, "sonnemond").Plain());
        Get("/api/v1/photokarten/all", c => s.Find(c, "photokarten").Plain());
        Get("/api/v1/preisliste/config", c => s.Find(c, "preislisteconfig").First().Plain());
        Post("/api/v1/preisliste/config", c => s.Save(c, "preislisteconfig").Plain());
        Get("/api/v1/preisliste/steine", c => s.Find(c, "steine").Plain());
        Get("/api/v1/preisliste/steine/{type}", c => s.Find(c, "steine").Plain());
        Post("/api/v1/preisliste/steine", c => s.Save(c, "steine", "type", "carat").Plain());
        Delete("/api/v1/preisliste/steine/{type}/{carat}", c => s.Delete(c, "steine").Plain());
        Get("/api/v1/preisliste/steintypen", c => s.Find(c, "steintypen").Plain());

        // Usysteme and Portal
        Get("/api/v1/usystem", c => s.Find(c, "usysteme").Plain());
        Get("/api/v1/usystem/{name}", c => s.Find(c, "usysteme").First().Plain());
        Get("/api/v1/usystem/usystemnames", c => s.Find(c, "usysteme").Plain());
        Post("/api/v1/usystem", c => s.Save(c, "usysteme", "name").Plain());
        Delete("/api/v1/usystem", c => s.Delete(c, "usysteme").Plain());
        Get("/api/v1/usysteme/data/{usystem}", c => s.Find(c, "usystemdata").Plain());
        Post("/api/v1/usysteme/photokarte", c => Store.Document(c, "pdf", ".pdf").Plain());
        Post("/api/v1/usysteme/photokarten/multi", c => Store.Document(c, "pdf", ".pdf").Plain());
        Post("/api/v1/usysteme/photokarte/image", c => Store.Document(c, "image", ".png").Plain());
        Post("/api/v1/usysteme/usystempdf", c => Store.Document(c, "pdf", ".pdf").Plain());
        Post("/api/v1/usysteme/usystempdf/multi", c => Store.Document(c, "pdf", ".pdf").Plain());
        Get("/api/v1/usysteme/usysteme/kunde/{kdnr}", c => s.Find(c, "kundenusysteme").Plain());
        Get("/api/v1/usysteme/usysteme", c => s.Find(c, "usysteme").Field("name").Plain());
        Get("/api/v1/usysteme/usysteme/umsatz/{kdnr}/{jahr}", c => s.Find(c, "usystemumsatz").Plain());
        Get("/api/v1/usysteme/usysteme/umsatz/{startYear}/{startMonth}/{startDay}/{endYear}/{endMonth}/{endDay}", c => s.Find(c, "usystemumsatz",
            (r, v) => Store.Number(v["startYear"]) <= Store.Number(r["jahr"]) && Store.Number(r["jahr"]) <= Store.Number(v["endYear"])).Plain());
        Get("/api/v1/usysteme/usysteme/umsatz/{kdnr}", c => s.Find(c, "usystemumsatz").Sum("usystem", "umsatz").Plain());
        Get("/api/v1/usysteme/usysteme/umsatz/kumuliert/{kdnr}/{years}", c => s.Find(c, "usystemumsatz",
            (r, v) => Store.Number(r["jahr"]) > DateTime.Today.Year - Store.Number(v["years"])).Sum("usystem", "umsatz").Plain());
        Post("/api/v1/usysteme/usysteme/umsatz", c => s.Find(c, "usystemumsatz").Sum("usystem", "umsatz").First().Plain());
        Get("/api/v1/usysteme/{kdnr}", c => s.Find(c, "kundenusysteme").Plain());
        Get("/api/v1/usysteme/{kdnr}/{mand}", c => s.Find(c, "kundenusysteme").Plain());
        Get("/api/v1/mitbewerber/{mand}", c => s.Find(c, "mitbewerber").Plain());
        Post("/api/v1/mitbewerber/kunden", c => s.Find(c, "kundenmitbewerber").Plain());
        Post("/api/v1/usysteme/umsatz", c => s.Find(c, "usystemumsatz").Plain());
        Get("/api/v1/webcontact/{kdnr}", c => s.Find(c, "webcontacts").First().Plain());

        // Rohlinge
        Post("/api/v1/rohling/calculation", c => s.Weight(c).Plain());
        Get("/api/v1/rohlingeconfig/rohlinge/config", c => s.Find(c, "rohlingconfig").First().Plain());
        Get("/api/v1/rohlingeconfig/rohlinge/config/{kdnr}", c => s.Find(c, "rohlingconfig").First().Plain());
        Get("/api/v1/rohlingeconfig/rohlinge/config/ids", c => s.Find(c, "rohlingconfig").Plain());
        Put("/api/v1/rohlingeconfig/rohlinge/config", c => s.Save(c, "rohlingconfig", "id").Plain());
        Post("/api/v1/rohlingeconfig/rohlinge/config/create", c => s.Save(c, "rohlingconfig", "id").Plain());
        Delete("/api/v1/rohlingeconfig/rohlinge/kunde/{kdnr}", c => s.Delete(c, "rohlingconfig").Plain());
        Get("/api/v1/RohlingeMetall/rohlinge/metalle", c => s.Find(c, "rohlingmetalle").Plain());
        Get("/api/v1/RohlingeMetall/rohlinge/metall/{id}", c => s.Find(c, "rohlingmetalle").First().Plain());
        Post("/api/v1/RohlingeMetall/rohlinge/metall", c => s.Save(c, "rohlingmetalle", "id").Plain());
        Get("/api/v1/RohlingeMetall/rohlinge/basis", c => s.Find(c, "metallbasis").First().Plain());
        Post("/api/v1/RohlingeMetall/rohlinge/basis", c => s.Save(c, "metallbasis").Plain());
        Get("/api/v1/rohlinge/steine", c => s.Find(c, "steinpreise").Plain());
        Get("/api/v1/rohlinge/steine/{id}", c => s.Find(c, "steinpreise").First().Plain());
        Get("/api/v1/rohlinge/steine/typ/{typ}", c => s.Find(c, "steinpreise").Plain());
        Get("/api/v1/rohlinge/steine/types", c => s.Find(c, "rohlingsteintypen").Plain());
        Post("/api/v1/rohlinge/steine", c => s.Save(c, "steinpreise", "id").Plain());
        Get("/api/v1/RohlingMeldung/meldung", c => s.Find(c, "meldung").First().Plain());
        Post("/api/v1/RohlingMeldung/meldung", c => s.Save(c, "meldung").Success().Plain());
        Get("/api/v1/rohling/order", c => Blank().Plain());
        Post("/api/v1/rohling/order", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Post("/api/v1/rohling/order/pdf", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Get("/api/v1/rohling/statistik/uebersicht/{kdnr}", c => s.Find(c, "rohlingumsatz").First().Plain());
    }
}
