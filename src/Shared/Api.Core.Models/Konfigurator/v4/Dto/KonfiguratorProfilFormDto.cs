/*
 * Entry scoped by KundeId and labelled with Name rather than Bezeichnung.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorProfilFormDto
{
    public int Id { get; set; }
    public int KundeId { get; set; }
    public string Name { get; set; }
}
