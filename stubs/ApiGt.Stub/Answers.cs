// Stand-in for the Api.Gt server; not the real server: the answer shapes that the client reads.
using System.Text.Json.Nodes;

namespace ApiGt.Stub;

public static class Answers
{
    private static async Task<Answer> Map(this Task<Answer> task, Func<JsonNode, JsonNode?> map)
    {
        var answer = await task;
        return answer with { Value = answer.Value is null ? null : map(answer.Value) };
    }

    public static Task<Answer> First(this Task<Answer> task) => task.Map(v => v.AsArray().FirstOrDefault()?.DeepClone());

    public static Task<Answer> Last(this Task<Answer> task) => task.Map(v => v.AsArray().LastOrDefault()?.DeepClone());

    public static Task<Answer> NonEmpty(this Task<Answer> task) => task.Map(v => v.AsArray().Count > 0 ? v : null);

    public static Task<Answer> Any(this Task<Answer> task) => task.Map(v => v.AsArray().Count > 0);

    public static Task<Answer> True(this Task<Answer> task) => task.Map(_ => true);

    public static Task<Answer> Get(this Task<Answer> task, string property) => task.Map(v => v[property]?.DeepClone());

    /// <summary>The record of another collection whose property equals the value.</summary>
    public static Task<Answer> In(this Task<Answer> task, Store store, string collection, string property) =>
        task.Map(v => store.Get(collection, property, v));

    /// <summary>One property of every record, each value once.</summary>
    public static Task<Answer> Field(this Task<Answer> task, string property) =>
        task.Map(v => new JsonArray(v.AsArray().Select(r => Store.Text(r![property])).Distinct().Select(t => (JsonNode?)t).ToArray()));

    /// <summary>Per value of a property, its first record with the sum of another (kumulierte Umsätze).</summary>
    public static Task<Answer> Sum(this Task<Answer> task, string by, string sum) =>
        task.Map(v => new JsonArray(v.AsArray().GroupBy(r => Store.Text(r![by]))
            .Select(g => { var first = g.First()!.DeepClone(); first[sum] = g.Sum(r => Store.Number(r![sum])); return first; }).ToArray()));

    /// <summary>JsonFileRestResponse: the records as the content of a JSON file.</summary>
    public static Task<Answer> File(this Task<Answer> task, string fileName) =>
        task.Map(v => new JsonObject { ["fileName"] = fileName, ["content"] = v.ToJsonString() });

    /// <summary>SuccessModel or StatusResponse: whether something was found or stored.</summary>
    public static async Task<Answer> Success(this Task<Answer> task)
    {
        var answer = await task;
        var success = answer.Value is not null && answer.Value is not JsonArray { Count: 0 };
        return answer with { Value = new JsonObject { ["success"] = success, ["message"] = success ? "ok" : answer.Missing + " not found" } };
    }

    /// <summary>OrderResponse of a stored order.</summary>
    public static Task<Answer> Order(this Task<Answer> task) =>
        task.Map(v => new JsonObject { ["success"] = true, ["belegnummer"] = Store.Text(v["belegnummer"]), ["message"] = "gespeichert" });

    /// <summary>The value itself; 404 when nothing was found.</summary>
    public static async Task<IResult> Plain(this Task<Answer> task) =>
        (await task).Value is { } value ? Results.Content(value.ToJsonString(), "application/json") : Results.NotFound();

    /// <summary>Result/Result&lt;T&gt;: succeeded with the value as Data, else failed with what was not found (status 200).</summary>
    public static async Task<IResult> Wrap(this Task<Answer> task)
    {
        var answer = await task;
        var result = answer.Value is null
            ? new JsonObject { ["succeeded"] = false, ["messages"] = new JsonArray(answer.Missing + " not found") }
            : new JsonObject { ["succeeded"] = true, ["messages"] = new JsonArray(), ["data"] = answer.Value.DeepClone() };
        return Results.Content(result.ToJsonString(), "application/json");
    }
}
