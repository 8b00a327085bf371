namespace Api.Core.Models.Portal;

/// <summary>
/// Pairs a Kdnr with a MitbewerberId and has no Id of its own.
/// </summary>
public class KundenMitbewerber
{
    public int Kdnr { get; set; }
    public int MitbewerberId { get; set; }
}
