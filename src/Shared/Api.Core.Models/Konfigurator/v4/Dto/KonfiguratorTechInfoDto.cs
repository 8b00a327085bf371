/*
 * Same shape as KonfiguratorPreisInfoDto: a Text keyed only by KundeId.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorTechInfoDto
{
    public int KundeId { get; set; }
    public string Text { get; set; }
}
