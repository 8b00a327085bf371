/*
 * Pairs an Id with a Kdnr, both zero unless set.
 */
namespace Api.Core.Models.Rohlinge;

public class ConfigId
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
}
