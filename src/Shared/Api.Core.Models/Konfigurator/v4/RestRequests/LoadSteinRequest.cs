/*
 * Request pairing a KundeId with an integer Typ, both zero unless set.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class LoadSteinRequest
{
    public int KundeId { get; set; }
    public int Typ { get; set; }
}
