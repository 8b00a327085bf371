/*
 * Integer Typ with its Bezeichnung; the response has no Id field.
 */
namespace Api.Core.Models.Konfigurator.v4.RestResponse;

public class KonfiguratorSteinformenResponse
{
    public int Typ { get; set; }
    public string Bezeichnung { get; set; }
}
