/*
 * Attached by FassungId rather than VarianteId, the same shape as ArtikelSteinDto.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantSteinDto
{
    public int Id { get; set; }
    public int FassungId { get; set; }
    public string Bezeichnung { get; set; }
}
