/*
 * Response that wraps a single Name string.
 */
namespace Api.Core.Models.RestResponse;

public class UsystemNameResponse
{
    public string Name { get; set; }
}
