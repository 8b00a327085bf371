namespace Api.Core.Models.Preisliste;

/// <summary>
/// Id plus Gravur string pair; Gravur is null until assigned.
/// </summary>
public class Gravurfilter
{
    public int Id { get; set; }
    public string Gravur { get; set; }
}
