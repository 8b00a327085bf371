/*
 * Links one FassungId to one MetallId under its own Id.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorFassungMetallBlacklistItemDto
{
    public int Id { get; set; }
    public int FassungId { get; set; }
    public int MetallId { get; set; }
}
