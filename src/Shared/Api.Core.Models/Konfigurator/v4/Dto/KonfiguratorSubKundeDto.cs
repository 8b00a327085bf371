/*
 * Holds an Id and a Name, with a MainKundeId field alongside them.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSubKundeDto
{
    public int Id { get; set; }
    public int MainKundeId { get; set; }
    public string Name { get; set; }
}
