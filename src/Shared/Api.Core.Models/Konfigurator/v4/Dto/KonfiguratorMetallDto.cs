/*
 * Entry scoped by KundeId with a Bezeichnung and an Aktiv flag that is false unless set.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorMetallDto
{
    public int Id { get; set; }
    public int KundeId { get; set; }
    public string Bezeichnung { get; set; }
    public bool Aktiv { get; set; }
}
