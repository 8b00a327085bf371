/*
 * A Kdnr with a Bemerkung, the same fields as BestellungKonfigurator.
 */
namespace Api.Core.Models.Rohlinge;

public class RohlingOrder
{
    public int Kdnr { get; set; }
    public string Bemerkung { get; set; }
}
