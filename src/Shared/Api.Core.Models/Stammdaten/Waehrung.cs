/*
 * A Waenr and a Kurzzeichen with a decimal Kurs.
 */
namespace Api.Core.Models.Stammdaten;

public class Waehrung
{
    public int Waenr { get; set; }
    public string Kurzzeichen { get; set; }
    public decimal Kurs { get; set; }
}
