/*
 * Pairs a FassungId with an integer Typ; it has no Id of its own.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorOberflaecheBlacklistItemDto
{
    public int FassungId { get; set; }
    public int Typ { get; set; }
}
