/*
 * Minimal Id plus Name pair, with Name null until assigned.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class OberflaechenConfigDto
{
    public int Id { get; set; }
    public string Name { get; set; }
}
