/*
 * Minimal Id plus Name pair, with Name null until assigned.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class SonneMondMorgenResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
}
