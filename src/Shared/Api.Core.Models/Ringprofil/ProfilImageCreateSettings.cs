/*
 * Integer Width and Height, both zero unless set.
 */
namespace Api.Core.Models.Ringprofil;

public class ProfilImageCreateSettings
{
    public int Width { get; set; }
    public int Height { get; set; }
}
