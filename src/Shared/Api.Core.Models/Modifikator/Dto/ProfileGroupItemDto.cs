/*
 * Item carrying a GroupId, its own Id and a Profil string.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class ProfileGroupItemDto
{
    public int Id { get; set; }
    public int GroupId { get; set; }
    public string Profil { get; set; }
}
