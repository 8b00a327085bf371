/*
 * Request with a ProfilformId and a Bezeichnung; it has no Id or IsDefault field.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateProfilRequest
{
    public int ProfilformId { get; set; }
    public string Bezeichnung { get; set; }
}
