/*
 * A Kdnr with an integer Jahr; the Preisliste variant takes a Usystem string instead.
 */
namespace Api.Core.Models.RestRequests.Portal;

public class UsystemUmsatzRestRequest
{
    public int Kdnr { get; set; }
    public int Jahr { get; set; }
}
