namespace Api.Core.Models.Preisliste;

/// <summary>
/// Id plus Legierung string pair; Legierung is null until assigned.
/// </summary>
public class LegierungFilter
{
    public int Id { get; set; }
    public string Legierung { get; set; }
}
