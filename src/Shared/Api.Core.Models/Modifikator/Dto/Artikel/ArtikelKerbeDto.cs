/*
 * Same shape as ArtikelFassungDto: Id, ArtikelId and Bezeichnung.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelKerbeDto
{
    public int Id { get; set; }
    public int ArtikelId { get; set; }
    public string Bezeichnung { get; set; }
}
