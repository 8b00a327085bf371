/*
 * Request with KundeId and Bezeichnung, matching KonfiguratorFassungDto without its Id.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class CreateKonfiguratorFassungRequest
{
    public int KundeId { get; set; }
    public string Bezeichnung { get; set; }
}
