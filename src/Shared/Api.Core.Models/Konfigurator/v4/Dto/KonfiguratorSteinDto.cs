/*
 * Id, integer Typ and Bezeichnung, the same shape as KonfiguratorOberflaecheDto.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSteinDto
{
    public int Id { get; set; }
    public int Typ { get; set; }
    public string Bezeichnung { get; set; }
}
