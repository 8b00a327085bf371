/*
 * Request with KundeId and Bezeichnung, matching KonfiguratorSternenhimmelDto without its Id.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class KonfiguratorKundeSternenhimmelCreateRequest
{
    public int KundeId { get; set; }
    public string Bezeichnung { get; set; }
}
