/*
 * A Kdnr with a Usystem string, in place of the Jahr used by the Portal variant.
 */
namespace Api.Core.Models.RestRequests.Preisliste;

public class UsystemUmsatzRequest
{
    public int Kdnr { get; set; }
    public string Usystem { get; set; }
}
