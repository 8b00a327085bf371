/*
 * Same shape as VariantFassungDto: Id, VarianteId and Bezeichnung.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantScheibeDto
{
    public int Id { get; set; }
    public int VarianteId { get; set; }
    public string Bezeichnung { get; set; }
}
