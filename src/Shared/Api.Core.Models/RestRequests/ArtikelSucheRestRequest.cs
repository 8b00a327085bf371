/*
 * Request body that wraps a single Suchbegriff string.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelSucheRestRequest
{
    public string Suchbegriff { get; set; }
}
