/*
 * A FileName with the file Content held as a string.
 */
namespace Api.Core.Models.RestResponse;

public class JsonFileRestResponse
{
    public string FileName { get; set; }
    public string Content { get; set; }
}
