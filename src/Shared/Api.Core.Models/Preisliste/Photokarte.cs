namespace Api.Core.Models.Preisliste;

/// <summary>
/// Minimal Id plus Name pair, with Name null until assigned.
/// </summary>
public class Photokarte
{
    public int Id { get; set; }
    public string Name { get; set; }
}
