namespace Api.Gt.Client.Settings;

public class AuthSettings
{
    /// <summary>
    /// Token endpoint of the OAuth2 server
    /// </summary>
    public string TokenEndpoint { get; set; }

    /// <summary>
    /// Client ID of the OAuth2 client
    /// </summary>
    public string ClientId { get; set; }

    /// <summary>
    /// Client Secret of the OAuth2 client
    /// </summary>
    public string ClientSecret { get; set; }

    public string Scopes { get; set; }
}
