/*
 * Request with KundeId and Name, matching KonfiguratorProfilFormDto without its Id.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateProfilformRequest
{
    public int KundeId { get; set; }
    public string Name { get; set; }
}
