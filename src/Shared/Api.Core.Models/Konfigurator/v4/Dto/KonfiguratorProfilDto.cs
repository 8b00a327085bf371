/*
 * Belongs to a ProfilformId and carries a Bezeichnung plus an IsDefault flag, false unless set.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorProfilDto
{
    public int Id { get; set; }
    public int ProfilformId { get; set; }
    public string Bezeichnung { get; set; }
    public bool IsDefault { get; set; }
}
