namespace Api.Core.Models.Portal;

/// <summary>
/// Entry with an Id, an integer Mand and a Name.
/// </summary>
public class Mitbewerber
{
    public int Id { get; set; }
    public int Mand { get; set; }
    public string Name { get; set; }
}
