/*
 * Stone type holding a numeric Type code and a label. The Stammdaten SteinTyp uses Id instead.
 */
namespace Api.Core.Models.Preisliste;

public class SteinTyp
{
    public int Type { get; set; }
    public string Bezeichnung { get; set; }
}
