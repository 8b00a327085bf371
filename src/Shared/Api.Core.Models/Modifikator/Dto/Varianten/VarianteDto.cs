/*
 * Entry with its own Id, an ArtikelId and a Bezeichnung.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VarianteDto
{
    public int Id { get; set; }
    public int ArtikelId { get; set; }
    public string Bezeichnung { get; set; }
}
