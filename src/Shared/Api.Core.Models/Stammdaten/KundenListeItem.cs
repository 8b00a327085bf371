/*
 * An Id, a ListId and a Kdnr for one entry.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenListeItem
{
    public int Id { get; set; }
    public int ListId { get; set; }
    public int Kdnr { get; set; }
}
