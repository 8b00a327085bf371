/*
 * Same shape as KonfiguratorSternenhimmelPerliererDto: Id, SternenhimmelId and Bezeichnung.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSternenhimmelSteinDto
{
    public int Id { get; set; }
    public int SternenhimmelId { get; set; }
    public string Bezeichnung { get; set; }
}
