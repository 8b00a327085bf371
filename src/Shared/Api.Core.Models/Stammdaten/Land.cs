/*
 * A Landnr with a Name; the example prints both for each entry.
 */
namespace Api.Core.Models.Stammdaten;

public class Land
{
    public int Landnr { get; set; }
    public string Name { get; set; }
}
