/*
 * Body for CreateKundeAsync in the example: Kdnr and Name, without an Id.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateKundeRequest
{
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
