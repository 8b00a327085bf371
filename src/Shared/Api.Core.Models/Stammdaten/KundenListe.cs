/*
 * An Id, a Kdnr and a Name; KundenListeItem carries a ListId field.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenListe
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
    public string Name { get; set; }
}
