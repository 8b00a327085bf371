// Stand-in for the Api.Gt REST server and its OAuth2 token server; not the real server.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;

namespace ApiGt.Stub;

/// <summary>
/// Builds the stand-in: the token server (client credentials), the bearer check on /api and the routes over the store.
/// </summary>
public static class StubApp
{
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var tokens = new ConcurrentDictionary<string, bool>();

        app.MapPost("/connect/token", async (HttpContext c) =>
        {
            var form = await c.Request.ReadFormAsync();
            var (id, secret) = (form["client_id"].ToString(), form["client_secret"].ToString());
            if (AuthenticationHeaderValue.TryParse(c.Request.Headers.Authorization, out var basic) && basic.Scheme == "Basic")
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(basic.Parameter!)).Split(':', 2);
                (id, secret) = (WebUtility.UrlDecode(pair[0]), WebUtility.UrlDecode(pair[^1]));
            }
            if (id != app.Configuration["Stub:ClientId"] || secret != app.Configuration["Stub:ClientSecret"])
                return Results.Json(new { error = "invalid_client" }, statusCode: 400);
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            // Tokens are only ever added to this dictionary, so each one stays valid for as long
            // as the app runs, although the response advertises an expires_in of 3600 seconds.
            tokens[token] = true;
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600 });
        });

        app.Use(async (c, next) =>
        {
            var auth = c.Request.Headers.Authorization.ToString();
            if (c.Request.Path.StartsWithSegments("/api") && !(auth.StartsWith("Bearer ") && tokens.ContainsKey(auth[7..])))
                c.Response.StatusCode = StatusCodes.Status401Unauthorized;
            else
                await next(c);
        });

        Routes.Map(app, new Store(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        return app;
    }
}
