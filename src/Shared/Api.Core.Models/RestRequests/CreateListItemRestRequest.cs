/*
 * Request with a Kdnr and a Name, both set by the caller.
 */
namespace Api.Core.Models.RestRequests;

public class CreateListItemRestRequest
{
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
