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

        // Modifikator
        Get("/api/v1/modifikator/artikel/{id}", c => s.Find(c, "modartikel").First().Plain());
        Get("/api/v1/modifikator/artikel/simple/{id}", c => s.Find(c, "modartikel").First().Plain());
        Get("/api/v1/modifikator/artikel/preisliste/{id}", c => s.Find(c, "modartikel").First().Plain());
        Post("/api/v1/modifikator/artikel", c => s.Find(c, "modartikel").First().Plain());
        Post("/api/v1/modifikator/artikel/simple", c => s.Find(c, "modartikel").First().Plain());
        Get("/api/v1/modifikator/artikel/fromfile/{id}", c => s.Find(c, "modfiles").First().Get("artikelId").In(s, "modartikel", "id").Plain());
        Post("/api/v1/modifikator/artikel/check", c => s.Find(c, "modartikel").First().Plain());
        Get("/api/v1/modifikator/artikel/list", c => s.Find(c, "modartikel").Plain());
        Get("/api/v1/modifikator/artikel/list/active", c => s.Find(c, "modartikel", (r, _) => Store.Same(r["aktiv"], true)).Plain());
        Post("/api/v1/modifikator/artikel/create", c => s.Save(c, "modartikel", "id").Plain());
        Post("/api/v1/modifikator/artikel/save", c => s.Save(c, "modartikel", "id").Plain());
        Delete("/api/v1/modifikator/artikel/delete/{id}", c => s.Delete(c, "modartikel").Plain());
        Post("/api/v1/modifikator/artikel/import", c => s.Save(c, "modartikel", "id").Plain());
        Get("/api/v1/modifikator/varianten/{id}", c => s.Find(c, "varianten").First().Plain());
        Get("/api/v1/modifikator/varianten/renderfiles/{fileId}", c => s.Find(c, "renderfiles").Any().Plain());
        Post("/api/v1/modifikator/varianten", c => s.Save(c, "varianten", "id").Plain());
        Put("/api/v1/modifikator/varianten/save", c => s.Save(c, "varianten", "id").Plain());
        Delete("/api/v1/modifikator/varianten/{id}", c => s.Delete(c, "varianten").Plain());
        Get("/api/v1/modifikator/oberflaechenconfig", c => s.Find(c, "oberflaechenconfigs").Plain());
        Get("/api/v1/modifikator/oberflaechenconfig/{id}", c => s.Find(c, "oberflaechenconfigs").First().Plain());
        Post("/api/v1/modifikator/oberflaechenconfig", c => s.Save(c, "oberflaechenconfigs", "id").Plain());
        foreach (var (owner, parts) in new[] { ("artikel", "artikel"), ("variante", "variant") })
        {
            Post($"/api/v1/modifikator/{owner}/scheiben/add", c => s.Save(c, parts + "scheiben", "id").Plain());
            Put($"/api/v1/modifikator/{owner}/scheiben/save", c => s.Save(c, parts + "scheiben", "id").Plain());
            Delete($"/api/v1/modifikator/{owner}/scheiben/delete/{{id}}", c => s.Delete(c, parts + "scheiben").Plain());
            Post($"/api/v1/modifikator/{owner}/fassungen/add", c => s.Save(c, parts + "fassungen", "id").Plain());
            Put($"/api/v1/modifikator/{owner}/fassungen/save", c => s.Save(c, parts + "fassungen", "id").Plain());
            Delete($"/api/v1/modifikator/{owner}/fassungen/delete/{{id}}", c => s.Delete(c, parts + "fassungen").Plain());
            Post($"/api/v1/modifikator/{owner}/fassungen/stein/add", c => s.Save(c, parts + "steine", "id").Plain());
            Put($"/api/v1/modifikator/{owner}/fassungen/stein/save", c => s.Save(c, parts + "steine", "id").Plain());
            Delete($"/api/v1/modifikator/{owner}/fassungen/stein/delete/{{id}}", c => s.Delete(c, parts + "steine").Plain());
            Post($"/api/v1/modifikator/{owner}/kerben/add", c => s.Save(c, parts + "kerben", "id").Plain());
            Put($"/api/v1/modifikator/{owner}/kerben/save", c => s.Save(c, parts + "kerben", "id").Plain());
            Delete($"/api/v1/modifikator/{owner}/kerben/delete/{{id}}", c => s.Delete(c, parts + "kerben").Plain());
        }
        Post("/api/v1/modifikator/files/add/{artikelId}", c => s.Save(c, "modfiles", "id").Plain());
        Delete("/api/v1/modifikator/files/delete/{id}", c => s.Delete(c, "modfiles").Plain());
        Post("/api/v1/modifikator/variant/files/add/{varianteId}", c => s.Save(c, "variantfiles", "id").Plain());
        Delete("/api/v1/modifikator/variant/files/delete/{id}", c => s.Delete(c, "variantfiles").Plain());
        Post("/api/v1/modifikator/artikel/renderfiles/add/{artikelId}", c => s.Save(c, "renderfiles", "id").Plain());
        Delete("/api/v1/modifikator/artikel/renderfiles/delete/{fileId}/{artikelId}", c => s.Delete(c, "renderfiles").Plain());
        Get("/api/v1/groupedprofiles/groups", c => s.Find(c, "profilgruppen").Plain());
        Post("/api/v1/groupedprofiles/groups/create", c => s.Save(c, "profilgruppen", "id").Plain());
        Post("/api/v1/groupedprofiles/groups/exist", c => s.Find(c, "profilgruppen", (r, v) => Store.Same(r["name"], v["value"])).Any().Plain());
        Delete("/api/v1/groupedprofiles/groups/delete/{id}", c => s.Delete(c, "profilgruppen").Plain());
        Get("/api/v1/groupedprofiles/groupitems/{groupId}", c => s.Find(c, "profilgruppeneintraege").Plain());
        Post("/api/v1/groupedprofiles/groupitem/save", c => s.Save(c, "profilgruppeneintraege", "id").Plain());
        Delete("/api/v1/groupedprofiles/groupitem/delete/{id}", c => s.Delete(c, "profilgruppeneintraege").Plain());
        Get("/api/v1/modifikator/facon", c => s.Find(c, "facon").Plain());
        Post("/api/v1/modifikator/facon", c => s.Save(c, "facon", "id").Plain());
        Delete("/api/v1/modifikator/facon/{id}", c => s.Delete(c, "facon").Plain());

        // Konfigurator v4
        const string kunde = "/api/v4/konfigurator/kunde";
        Get($"{kunde}/config/{{id}}", c => s.Find(c, "kunden").First().Wrap());
        Get($"{kunde}/config/komplete/{{id}}", c => s.Find(c, "kunden").First().Wrap());
        Get($"{kunde}/config", c => s.Find(c, "kunden").Wrap());
        Put($"{kunde}/save", c => s.Save(c, "kunden", "id").Wrap());
        Post($"{kunde}/create", c => s.Save(c, "kunden", "id").Wrap());
        Delete($"{kunde}/delete/{{kdnr}}", c => s.Delete(c, "kunden").Plain());
        Get($"{kunde}/fassungen/{{kundeId}}", c => s.Find(c, "fassungen").Plain());
        Post($"{kunde}/fassungen/create", c => s.Save(c, "fassungen", "id").Wrap());
        Put($"{kunde}/fassungen/save", c => s.Save(c, "fassungen", "id").True().Wrap());
        Delete($"{kunde}/fassungen/remove/{{kundeId}}/{{id}}", c => s.Delete(c, "fassungen").Wrap());
        Get($"{kunde}/fassungen/metall/blacklist/{{fassungId}}", c => s.Find(c, "metallblacklist").Wrap());
        Post($"{kunde}/fassungen/metall/blacklist/{{fassungId}}/{{metallId}}", c => s.Save(c, "metallblacklist", "id").Get("id").Wrap());
        Delete($"{kunde}/fassungen/metall/blacklist/{{id}}", c => s.Delete(c, "metallblacklist").Wrap());
        Get($"{kunde}/fassungen/blacklist/{{fassungId}}", c => s.Find(c, "oberflaechenblacklist").Wrap());
        Post($"{kunde}/fassungen/blacklist/{{fassungId}}/{{typ}}", c => s.Save(c, "oberflaechenblacklist", "fassungId", "typ").True().Wrap());
        Delete($"{kunde}/fassungen/blacklist/{{fassungId}}/{{typ}}", c => s.Delete(c, "oberflaechenblacklist").Wrap());
        Get($"{kunde}/kerben/{{kundeId}}", c => s.Find(c, "kerben").Plain());
        Get($"{kunde}/kerbe/{{id}}", c => s.Find(c, "kerben").First().Plain());
        Post($"{kunde}/kerben/{{kundeId}}", c => s.Save(c, "kerben", "id").Wrap());
        Put($"{kunde}/kerben/save", c => s.Save(c, "kerben", "id").Plain());
        Delete($"{kunde}/kerben/remove/{{kundeId}}/{{id}}", c => s.Delete(c, "kerben").Plain());
        Get($"{kunde}/memoires/{{kundeId}}", c => s.Find(c, "memoires").Plain());
        Post($"{kunde}/memoires/add", c => s.Save(c, "memoires", "id").Wrap());
        Delete($"{kunde}/memoires/delete/{{id}}", c => s.Delete(c, "memoires").Wrap());
        Get($"{kunde}/metalle/{{kundeId}}", c => s.Find(c, "konfiguratormetalle").Plain());
        Get($"{kunde}/metalle/{{kundeId}}/{{id}}", c => s.Find(c, "konfiguratormetalle").Plain());
        Put($"{kunde}/metalle/save", c => s.Save(c, "konfiguratormetalle", "id").Plain());
        Get($"{kunde}/oberflaechen/{{kundeId}}", c => s.Find(c, "oberflaechen").Plain());
        Post($"{kunde}/oberflaechen/{{kundeId}}", c => s.Save(c, "oberflaechen", "id").Wrap());
        Put($"{kunde}/oberflaechen/save", c => s.Save(c, "oberflaechen", "id").Plain());
        Delete($"{kunde}/oberflaechen/remove/{{kundeId}}/{{id}}", c => s.Delete(c, "oberflaechen").Plain());
        Get($"{kunde}/oberflaechen/profilform/blacklist/{{oberflaecheId}}", c => s.Find(c, "profilformblacklist").Wrap());
        Post($"{kunde}/oberflaechen/profilform/blacklist/{{oberflaecheId}}/{{profilformId}}", c => s.Save(c, "profilformblacklist", "id").Get("id").Wrap());
        Delete($"{kunde}/oberflaechen/profilform/blacklist/{{id}}", c => s.Delete(c, "profilformblacklist").Plain());
        Get($"{kunde}/preisinfo/{{kundeId}}", c => s.Find(c, "preisinfo").First().Plain());
        Put($"{kunde}/preisinfo/save", c => s.Save(c, "preisinfo", "kundeId").Plain());
        Get($"{kunde}/techinfo/{{kundeId}}", c => s.Find(c, "techinfo").First().Plain());
        Put($"{kunde}/techinfo/save", c => s.Save(c, "techinfo", "kundeId").Plain());
        Get($"{kunde}/profilformen/{{kundeId}}", c => s.Find(c, "profilformen").Plain());
        Get($"{kunde}/profilformen/simple/{{kundeId}}", c => s.Find(c, "profilformen").Plain());
        Get($"{kunde}/profilformen/exists/{{kundeId}}/{{name}}", c => s.Find(c, "profilformen").Any().Wrap());
        Put($"{kunde}/profilformen/save", c => s.Save(c, "profilformen", "id").Wrap());
        Post($"{kunde}/profilformen/create", c => s.Save(c, "profilformen", "id").Wrap());
        Delete($"{kunde}/profilformen/delete/{{id}}", c => s.Delete(c, "profilformen").Wrap());
        Get($"{kunde}/profile/{{profilformId}}", c => s.Find(c, "profile").Plain());
        Put($"{kunde}/profile/save", c => s.Save(c, "profile", "id").Wrap());
        Post($"{kunde}/profile/create", c => s.Save(c, "profile", "id").Wrap());
        Put($"{kunde}/profile/default/{{id}}", c => s.SetDefault(c, "profile", "profilformId").Wrap());
        Delete($"{kunde}/profile/delete/{{id}}", c => s.Delete(c, "profile").Wrap());
        Get($"{kunde}/config/steinformen/{{kundeId}}", c => s.Find(c, "steinformen").Wrap());
        Post($"{kunde}/steine", c => s.Find(c, "konfiguratorsteine").NonEmpty().Wrap());
        Post($"{kunde}/steine/add", c => s.Save(c, "konfiguratorsteine", "id").Wrap());
        Put($"{kunde}/stein/save", c => s.Save(c, "konfiguratorsteine", "id").Plain());
        Delete($"{kunde}/steine/{{id}}", c => s.Delete(c, "konfiguratorsteine").Wrap());
        Get($"{kunde}/sternenhimmel/{{kundeId}}", c => s.Find(c, "sternenhimmel").Plain());
        Post($"{kunde}/sternenhimmel", c => s.Save(c, "sternenhimmel", "id").Plain());
        Put($"{kunde}/sternenhimmel", c => s.Save(c, "sternenhimmel", "id").Wrap());
        Delete($"{kunde}/sternenhimmel/{{id}}", c => s.Delete(c, "sternenhimmel").Plain());
        Post($"{kunde}/sternenhimmel/stein/{{sternenhimmelId}}", c => s.Save(c, "sternenhimmelsteine", "id").Plain());
        Put($"{kunde}/sternenhimmel/stein", c => s.Save(c, "sternenhimmelsteine", "id").Wrap());
        Delete($"{kunde}/sternenhimmel/stein/{{id}}", c => s.Delete(c, "sternenhimmelsteine").Wrap());
        Post($"{kunde}/sternenhimmel/perlierer/{{sternenhimmelId}}", c => s.Save(c, "perlierer", "id").Wrap());
        Put($"{kunde}/sternenhimmel/perlierer", c => s.Save(c, "perlierer", "id").Wrap());
        Delete($"{kunde}/sternenhimmel/perlierer/{{id}}", c => s.Delete(c, "perlierer").Wrap());
        Get("/api/v4/konfigurator/subkunden/{mainKundeId}", c => s.Find(c, "subkunden").Plain());
        Post("/api/v4/konfigurator/subkunde/save/{mainKundeId}", c => s.Save(c, "subkunden", "id").Get("id").Wrap());
        Get("/api/v4/konfigurator/subkunden/check/{id}", c => s.Find(c, "subkunden").First().Get("mainKundeId").Plain());
        Delete("/api/v4/konfigurator/subkunde/{id}", c => s.Delete(c, "subkunden").Plain());
        Get("/api/v4/konfigurator/statistik/uebersicht/{kdnr}", c => s.Find(c, "konfiguratorumsatz").First().Plain());
        Get("/api/v4/konfigurator/angebot", c => Blank().Plain());
        Post("/api/v4/konfigurator/angebot", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Get("/api/v4/konfigurator/bestellung", c => Blank().Plain());
        Post("/api/v4/konfigurator/bestellung", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Post("/api/v4/konfigurator/bestellung/vk", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Post("/api/v4/konfigurator/bestellung/recreate", c => s.Find(c, "bestellungen").First().Plain());
        Post("/api/v4/konfigurator/customer/{docId}", c => s.Save(c, "bestellungen", "belegnummer").Order().Plain());
        Get("/api/v4/konfigurator/caches/clear", c => Task.FromResult(Results.Ok()));
        Post("/api/v4/konfigurator/calculation", c => s.RingPrice(c).Plain());

        // DSGVO, Etiketten, Profilbild
        Post("/api/v1/dsgvo", c => s.Save(c, "dsgvo", "id").Success().Plain());
        Get("/api/v1/dsgvo/check/{kdnr}", c => s.Find(c, "dsgvo").Success().Plain());
        Post("/api/v1/etiketten/print/wae", c => Store.Document(c, "pdf", ".pdf").Plain());
        Get("/api/v1/profilimage/settings/default", c => s.Find(c, "profilimagesettings").First().Plain());
        Post("/api/v1/profilimage", c => Store.Document(c, "image", ".png").Plain());
    }
}
