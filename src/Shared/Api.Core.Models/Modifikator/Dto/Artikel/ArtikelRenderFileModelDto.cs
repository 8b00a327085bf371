/*
 * Links its own Id to a FileId and a FileName.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelRenderFileModelDto
{
    public int Id { get; set; }
    public int FileId { get; set; }
    public string FileName { get; set; }
}
