/*
 * Pairs an integer Mand with a list of Kdnrs, which is null until assigned.
 */
namespace Api.Core.Models.RestRequests.Portal;

public class MitbewerberRequest
{
    public int Mand { get; set; }
    public List<int> Kdnrs { get; set; }
}
