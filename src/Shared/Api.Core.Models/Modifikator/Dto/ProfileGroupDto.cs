/*
 * Minimal Id plus Name pair; ProfileGroupItemDto carries a GroupId field.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class ProfileGroupDto
{
    public int Id { get; set; }
    public string Name { get; set; }
}
