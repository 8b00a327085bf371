namespace Api.Core.Models.Portal;

/// <summary>
/// Pairs a Kdnr with an Email string, which is null until assigned.
/// </summary>
public class WebContactItem
{
    public int Kdnr { get; set; }
    public string Email { get; set; }
}
