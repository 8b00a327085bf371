/*
 * Carries Id, Kdnr and Name, the same fields as KonfiguratorKundeDto.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorKundeSaveRequest
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
