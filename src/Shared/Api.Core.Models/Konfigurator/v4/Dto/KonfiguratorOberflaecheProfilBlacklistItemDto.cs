/*
 * Links an OberflaecheId to a ProfilformId under its own Id.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorOberflaecheProfilBlacklistItemDto
{
    public int Id { get; set; }
    public int OberflaecheId { get; set; }
    public int ProfilformId { get; set; }
}
