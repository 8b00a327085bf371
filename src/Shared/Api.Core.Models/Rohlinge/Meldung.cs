/*
 * A Text with an Aktiv flag that is false unless set.
 */
namespace Api.Core.Models.Rohlinge;

public class Meldung
{
    public string Text { get; set; }
    public bool Aktiv { get; set; }
}
