/*
 * Minimal Id plus Bezeichnung pair; Bezeichnung stays null until assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorKerbeDto
{
    public int Id { get; set; }
    public string Bezeichnung { get; set; }
}
