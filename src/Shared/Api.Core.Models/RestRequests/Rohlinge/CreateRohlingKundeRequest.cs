/*
 * Request body that wraps a single Kdnr, which is zero unless set.
 */
namespace Api.Core.Models.RestRequests.Rohlinge;

public class CreateRohlingKundeRequest
{
    public int Kdnr { get; set; }
}
