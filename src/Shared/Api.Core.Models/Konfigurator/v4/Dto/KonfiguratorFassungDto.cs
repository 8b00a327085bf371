/*
 * Data holder tying a Bezeichnung to its own Id and a KundeId.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorFassungDto
{
    public int Id { get; set; }
    public int KundeId { get; set; }
    public string Bezeichnung { get; set; }
}
