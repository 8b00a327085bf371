namespace Api.Core.Models.Preisliste;

/// <summary>
/// Entry with an Id, a BasisId and a Titel string.
/// </summary>
public class ConfigPreisliste
{
    public int Id { get; set; }
    public int BasisId { get; set; }
    public string Titel { get; set; }
}
