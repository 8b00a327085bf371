/*
 * Id plus FileName; the type holds no file content.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class FileDto
{
    public int Id { get; set; }
    public string FileName { get; set; }
}
