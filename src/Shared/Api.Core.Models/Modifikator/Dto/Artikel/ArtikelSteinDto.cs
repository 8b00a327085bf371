/*
 * Entry attached by FassungId rather than ArtikelId, with its own Bezeichnung.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelSteinDto
{
    public int Id { get; set; }
    public int FassungId { get; set; }
    public string Bezeichnung { get; set; }
}
