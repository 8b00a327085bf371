/*
 * Holds Id, Kdnr and Name, all settable, with no defaults beyond zero and null.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorKundeDto
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
