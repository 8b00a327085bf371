/*
 * Response with Id, Kdnr and Name, mirroring KonfiguratorKundeDto field for field.
 */
namespace Api.Core.Models.Konfigurator.v4.RestResponse;

public class KonfiguratorKundeResponse
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
