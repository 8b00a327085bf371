// Stand-in for the Api.Gt server; not the real server: an in-memory store of JSON records, filled from seed.json.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ApiGt.Stub;

/// <summary>What an operation found (null: nothing) and what it looked for.</summary>
public record Answer(JsonNode? Value, string Missing);

/// <summary>
/// Collections of JSON records and the generic operations of the routes. A route value, a query value or a property
/// of a lookup body filters the records by the property of the same name; a property whose name begins with a
/// record property's name (Artikelnummern, ArtikelnummerDame, Kdnrs) lists the accepted values of that property.
/// </summary>
public class Store
{
    private static readonly JsonNodeOptions Options = new() { PropertyNameCaseInsensitive = true };
    private readonly Dictionary<string, List<JsonObject>> _collections;

    public Store(string seedFile)
    {
        var seed = JsonNode.Parse(File.ReadAllText(seedFile), Options, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip })!;
        _collections = seed.AsObject().ToDictionary(p => p.Key, p => p.Value!.AsArray().Select(r => r!.DeepClone().AsObject()).ToList());
    }

    /// <summary>The records that match the request's values (and the optional condition on record and values).</summary>
    public async Task<Answer> Find(HttpContext c, string collection, Func<JsonObject, JsonObject, bool>? where = null)
    {
        var values = await Values(c, true);
        lock (_collections)
        {
            var found = Records(collection).Where(r => Matches(r, values) && (where?.Invoke(r, values) ?? true));
            return new Answer(new JsonArray(found.Select(r => (JsonNode)r.DeepClone()).ToArray()), $"{collection} {values.ToJsonString()}");
        }
    }

    /// <summary>Inserts or replaces the body (one record or a list) by its keys; the route and query values are stored
    /// on it. A first key that is missing or 0 gets the next free number; no keys: the collection's single record.</summary>
    public async Task<Answer> Save(HttpContext c, string collection, params string[] keys)
    {
        var body = await Body(c) ?? new JsonObject(Options);
        var owner = await Values(c, false);
        lock (_collections)
        {
            var list = Records(collection);
            JsonNode Put(JsonObject record)
            {
                foreach (var (name, value) in owner) record[name] = value?.DeepClone();
                if (keys.Length > 0 && (record[keys[0]] is null || Same(record[keys[0]], 0)))
                    record[keys[0]] = list.Select(r => (long)Number(r[keys[0]])).DefaultIfEmpty().Max() + 1;
                var existing = list.FirstOrDefault(r => keys.All(k => Same(r[k], record[k])));
                if (existing is null) list.Add(existing = record);
                else foreach (var (name, value) in record.ToList()) existing[name] = value?.DeepClone();
                return existing.DeepClone();
            }
            return new Answer(body is JsonArray all ? new JsonArray(all.Select(r => Put(r!.DeepClone().AsObject())).ToArray()) : Put(body.AsObject()), collection);
        }
    }

    /// <summary>Removes the records that match the request's values: true, or nothing when there was none.</summary>
    public async Task<Answer> Delete(HttpContext c, string collection)
    {
        var values = await Values(c, true);
        lock (_collections)
            return new Answer(Records(collection).RemoveAll(r => Matches(r, values)) > 0 ? true : null, $"{collection} {values.ToJsonString()}");
    }

    /// <summary>The first record of a collection whose property equals the value.</summary>
    public JsonObject? Get(string collection, string property, JsonNode? value)
    {
        lock (_collections)
            return Records(collection).FirstOrDefault(r => Same(r[property], value))?.DeepClone().AsObject();
    }

    /// <summary>Sets IsDefault on the record of the route's id and clears it on the others of the same group.</summary>
    public async Task<Answer> SetDefault(HttpContext c, string collection, string group)
    {
        var values = await Values(c, false);
        lock (_collections)
        {
            var record = Records(collection).FirstOrDefault(r => Matches(r, values));
            foreach (var r in Records(collection).Where(r => record is not null && Same(r[group], record[group])))
                r["isDefault"] = r == record;
            return new Answer(record?.DeepClone(), $"{collection} {values.ToJsonString()}");
        }
    }

    /// <summary>Rohling weight in grams: Ringweite × Breite × Hoehe / 1000 × Dichte of the metal named by MetallId.</summary>
    public async Task<Answer> Weight(HttpContext c)
    {
        var request = (await Body(c))!;
        var metall = Get("rohlingmetalle", "id", request["metallId"]);
        var gewicht = Number(request["ringweite"]) * Number(request["breite"]) * Number(request["hoehe"]) / 1000 * Number(metall?["dichte"]);
        return new Answer(metall is null ? null : new JsonObject { ["gewicht"] = gewicht }, $"rohlingmetalle {request["metallId"]}");
    }

    /// <summary>Ring price: the weight times the Preis of the MetallBasis.</summary>
    public async Task<Answer> RingPrice(HttpContext c)
    {
        var weight = await Weight(c);
        JsonNode? basis;
        lock (_collections) basis = Records("metallbasis").Single()["preis"]?.DeepClone();
        return weight with { Value = weight.Value is null ? null : new JsonObject { ["preis"] = Number(weight.Value["gewicht"]) * Number(basis) } };
    }

    /// <summary>A document: the bytes of a short text that lists the request's values, and a FileName made of them.</summary>
    public static async Task<Answer> Document(HttpContext c, string field, string extension)
    {
        var values = Leaves(await Body(c)).ToList();
        return new Answer(new JsonObject
        {
            ["fileName"] = string.Join("_", values.Prepend(c.Request.Path.Value!.Split('/')[^1])) + extension,
            [field] = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join(", ", values)))
        }, "");
    }

    private List<JsonObject> Records(string collection) =>
        _collections.TryGetValue(collection, out var list) ? list : _collections[collection] = [];

    private static async Task<JsonNode?> Body(HttpContext c)
    {
        if (!c.Request.HasJsonContentType()) return null;
        if (!c.Items.TryGetValue("body", out var body))
            c.Items["body"] = body = await JsonNode.ParseAsync(c.Request.Body, Options);
        return ((JsonNode?)body)?.DeepClone();
    }

    private static async Task<JsonObject> Values(HttpContext c, bool withBody)
    {
        var values = new JsonObject(Options);
        foreach (var (name, value) in c.Request.RouteValues) values[name] = Parse(value?.ToString());
        foreach (var (name, value) in c.Request.Query) values[name] = Parse(value.ToString());
        if (withBody && await Body(c) is JsonObject body)
            foreach (var (name, value) in body.ToList()) values[name] = value?.DeepClone();
        return values;
    }

    private static bool Matches(JsonObject record, JsonObject values)
    {
        var accepted = new Dictionary<string, List<JsonNode?>>();
        foreach (var (name, value) in values)
        {
            var property = record.Select(p => p.Key).OrderByDescending(k => k.Length)
                .FirstOrDefault(k => name.StartsWith(k, StringComparison.OrdinalIgnoreCase));
            if (property is null) continue;
            if (!accepted.TryGetValue(property, out var list)) accepted[property] = list = [];
            list.AddRange(value is JsonArray array ? array : new[] { value });
        }
        return accepted.All(p => p.Value.Any(v => Same(record[p.Key], v)));
    }

    public static bool Same(JsonNode? a, JsonNode? b) =>
        double.TryParse(Text(a), NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
        && double.TryParse(Text(b), NumberStyles.Float, CultureInfo.InvariantCulture, out var y)
            ? x == y
            : string.Equals(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);

    public static string? Text(JsonNode? node) =>
        node is JsonValue value && value.TryGetValue<string>(out var text) ? text : node?.ToJsonString();

    public static double Number(JsonNode? node) =>
        double.TryParse(Text(node), NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0;

    private static JsonNode? Parse(string? value) =>
        long.TryParse(value, out var number) ? number
        : double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var real) ? real
        : value;

    private static IEnumerable<string> Leaves(JsonNode? node) => node switch
    {
        JsonObject o => o.SelectMany(p => Leaves(p.Value)),
        JsonArray a => a.SelectMany(Leaves),
        _ => [Text(node) ?? ""]
    };
}
