/*
 * A Profil string plus nested ProfilImageCreateSettings that carry Width and Height.
 */
using Api.Core.Models.Ringprofil;

namespace Api.Core.Models.RestRequests.Ringprofil;

public class ProfilImageRequest
{
    public string Profil { get; set; }
    public ProfilImageCreateSettings Settings { get; set; }
}
