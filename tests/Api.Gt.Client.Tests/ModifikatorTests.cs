using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;
using Api.Gt.Client.Services.Modifikator;

namespace Api.Gt.Client.Tests;

[Collection("stand-in")]
public class ModifikatorTests(StandIn api)
{
    /// <summary>
    /// Resolves the service again on every access instead of keeping one. Whether that gives the
    /// same instance depends on StandIn.Get.
    /// </summary>
    private IModifikatorService Service => api.Get<IModifikatorService>();

    [Fact]
    public async Task ModifikatorArtikel()
    {
        // Creation returns nothing used here, so the article is fetched by Artikelnummer to learn
        // its Id.
        await Service.CreateConfiArtikelAsync(new CreateConfiArtikelRequest { Artikelnummer = "K100", Bezeichnung = "Konfi-Ring" });
        var artikel = await Service.LoadArtikelFromArtnrAsync("K100");
        artikel.Aktiv = true;
        Assert.True(await Service.SaveArtikelAsync(artikel));
        // The imported article K200 is never set active, so it must appear in the full list but
        // not in the active one.
        var imported = await Service.ImportArtikelAsync(new ImportArtikelDataRequest { Artikelnummer = "K200", Bezeichnung = "Import" });
        // Attaching a file lets LoadArtikelFromFileIdAsync find the article from the file's id.
        var file = await Service.AddFileToArtikelAsync(new FileDto { FileName = "k100.3dm" }, artikel.Id);

        Assert.True((await Service.LoadArtikelAsync(artikel.Id)).Aktiv);
        Assert.Equal("Konfi-Ring", (await Service.LoadArtikelSimpleAsync(artikel.Id)).Bezeichnung);
        Assert.Equal("K100", (await Service.LoadArtikelForPreislisteAsync(artikel.Id)).Artikelnummer);
        Assert.Equal(artikel.Id, (await Service.LoadArtikelFromArtnrSimpleAsync("K100")).Id);
        Assert.Equal(artikel.Id, (await Service.LoadArtikelFromFileIdAsync(file.Id)).Id);
        Assert.Contains(await Service.ListArtikelAsync(), a => a.Id == imported.Id && a.Artikelnummer == "K200");
        Assert.Contains(await Service.ListArtikelActiveAsync(), a => a.Id == artikel.Id);
        Assert.DoesNotContain(await Service.ListArtikelActiveAsync(), a => a.Id == imported.Id);
        Assert.True(await Service.CheckIfArtikelExistsAsync("K100"));
        // After deleting by Id, the existence check by Artikelnummer must turn false.
        Assert.True(await Service.DeleteArtikelAsync(artikel.Id));
        Assert.False(await Service.CheckIfArtikelExistsAsync("K100"));
    }

    [Fact]
    public async Task Varianten()
    {
        var variante = await Service.CreateVarianteAsync(new VarianteDto { ArtikelId = 1, Bezeichnung = "Breit" });
        variante.Bezeichnung = "Extra breit";

        Assert.True(await Service.UpdateVarianteAsync(variante));
        Assert.Equal("Extra breit", (await Service.LoadVarianteAsync(variante.Id)).Bezeichnung);
        // No file with id 4711 is referenced, so it counts as not in use. DateienUndRenderDateien
        // uses 55 as its in-use id.
        Assert.False(await Service.IsFileInUseAsync(4711));
        Assert.True(await Service.DeleteVarianteAsync(variante.Id));
        Assert.False(await Service.DeleteVarianteAsync(variante.Id));
    }

    [Fact]
    public async Task OberflaechenKonfigurationen()
    {
        // Id 2 "Poliert" and "Matt" are seeded configurations. The saved one is read back by the
        // id the save returned.
        var saved = await Service.SaveOberflaechenConfig(new OberflaechenConfigDto { Name = "Gebürstet" });

        Assert.Equal("Poliert", (await Service.LoadOberflaechenConfigByIdAsync(2)).Name);
        Assert.Equal("Gebürstet", (await Service.LoadOberflaechenConfigByIdAsync(saved.Id)).Name);
        Assert.Contains(await Service.LoadOberflaechenConfigsAsync(), c => c.Name == "Matt");
    }

    [Fact]
    public async Task Scheiben()
    {
        var scheibe = await Service.AddScheibeToArtikelAsync(new ArtikelScheibeDto { ArtikelId = 1, Bezeichnung = "Scheibe" });
        scheibe.Bezeichnung = "Scheibe 2 mm";
        var variantScheibe = await Service.AddScheibeToVarianteAsync(new VariantScheibeDto { VarianteId = 1, Bezeichnung = "Scheibe" });
        variantScheibe.Bezeichnung = "Scheibe 3 mm";

        // Each save returns the stored DTO, so the renamed Bezeichnung is read from that return
        // value.
        Assert.Equal("Scheibe 2 mm", (await Service.SaveArtikelScheibeAsync(scheibe)).Bezeichnung);
        Assert.Equal("Scheibe 3 mm", (await Service.SaveVariantScheibeAsync(variantScheibe)).Bezeichnung);
        Assert.True(await Service.DeleteArtikelScheibeAsync(scheibe.Id));
        // Deleting the same Scheibe twice gives true, then false.
        Assert.False(await Service.DeleteArtikelScheibeAsync(scheibe.Id));
        Assert.True(await Service.DeleteVariantScheibeAsync(variantScheibe.Id));
    }

    [Fact]
    public async Task FassungenUndSteine()
    {
        var fassung = await Service.AddFassungToArtikelAsync(new ArtikelFassungDto { ArtikelId = 1, Bezeichnung = "Krappe" });
        // The Stein hangs on the Fassung just created through its FassungId, and the variant Stein
        // likewise hangs on the variant Fassung.
        var stein = await Service.AddSteinToFassungAsync(new ArtikelSteinDto { FassungId = fassung.Id, Bezeichnung = "Brillant" });
        var variantFassung = await Service.AddFassungToVarianteAsync(new VariantFassungDto { VarianteId = 1, Bezeichnung = "Zarge" });
        var variantStein = await Service.AddSteinToVariantFassungAsync(new VariantSteinDto { FassungId = variantFassung.Id, Bezeichnung = "Saphir" });
        // One chained assignment gives all four objects the name "neu" before each is saved.
        fassung.Bezeichnung = stein.Bezeichnung = variantFassung.Bezeichnung = variantStein.Bezeichnung = "neu";

        Assert.Equal(fassung.Id, stein.FassungId);
        Assert.Equal("neu", (await Service.SaveArtikelFassungAsync(fassung)).Bezeichnung);
        Assert.Equal("neu", (await Service.SaveArtikelSteinAsync(stein)).Bezeichnung);
        Assert.Equal("neu", (await Service.SaveVariantFassungAsync(variantFassung)).Bezeichnung);
        Assert.Equal("neu", (await Service.SaveVariantSteinAsync(variantStein)).Bezeichnung);
        // Steine are deleted before the Fassungen that hold them.
        Assert.True(await Service.DeleteArtikelSteinAsync(stein.Id));
        Assert.True(await Service.DeleteArtikelFassungAsync(fassung.Id));
        Assert.True(await Service.DeleteVariantSteinAsync(variantStein.Id));
        Assert.True(await Service.DeleteVariantFassungAsync(variantFassung.Id));
        Assert.False(await Service.DeleteVariantFassungAsync(variantFassung.Id));
    }

    [Fact]
    public async Task Kerben()
    {
        var kerbe = await Service.AddKerbeToArtikelAsync(new ArtikelKerbeDto { ArtikelId = 1, Bezeichnung = "V" });
        kerbe.Bezeichnung = "U";
        var variantKerbe = await Service.AddKerbeToVarianteAsync(new VariantKerbeDto { VarianteId = 1, Bezeichnung = "V" });
        variantKerbe.Bezeichnung = "W";

        // Article and variant Kerben are saved through their own methods, and each returns the
        // renamed DTO.
        Assert.Equal("U", (await Service.SaveArtikelKerbeAsync(kerbe)).Bezeichnung);
        Assert.Equal("W", (await Service.SaveVariantKerbeAsync(variantKerbe)).Bezeichnung);
        Assert.True(await Service.DeleteArtikelKerbeAsync(kerbe.Id));
        Assert.True(await Service.DeleteVariantKerbeAsync(variantKerbe.Id));
        Assert.False(await Service.DeleteVariantKerbeAsync(variantKerbe.Id));
    }

    [Fact]
    public async Task DateienUndRenderDateien()
    {
        var file = await Service.AddFileToArtikelAsync(new FileDto { FileName = "ring.3dm" }, 1);
        var variantFile = await Service.AddFileToVarianteAsync(new FileDto { FileName = "variante.3dm" }, 1);
        // Links file id 55 as a render file to article 1. The returned DTO keeps the given file
        // name.
        var render = await Service.AddRenderFileToArtikelAsync(new ArtikelRenderFileModelDto { FileId = 55, FileName = "ring.glb" }, 1);

        Assert.Equal("ring.glb", render.FileName);
        // While the render file refers to 55, the file counts as in use. DeleteRenderFileAsync
        // takes the file id and the article id, and afterwards 55 is free.
        Assert.True(await Service.IsFileInUseAsync(55));
        Assert.True(await Service.DeleteRenderFileAsync(55, 1));
        Assert.False(await Service.IsFileInUseAsync(55));
        // Files are deleted by the id the add returned, first for the article file, then for the
        // variant file.
        Assert.True(await Service.DeleteFileAsync(file.Id));
        Assert.False(await Service.DeleteFileAsync(file.Id));
        Assert.True(await Service.DeleteVariantFileAsync(variantFile.Id));
    }

    [Fact]
    public async Task Profilgruppen()
    {
        var group = await Service.CreateProfileGroupAsync(new ProfileGroupDto { Name = "Klassik-Profile" });
        // Items point to their group by GroupId. ExistProfileGroupAsync checks by group name,
        // passed in a SimpleStringRequest.
        var item = await Service.SaveProfileGroupItemAsync(new ProfileGroupItemDto { GroupId = group.Id, Profil = "P1" });

        Assert.Contains(await Service.LoadProfileGroupsAsync(), g => g.Id == group.Id);
        Assert.True(await Service.ExistProfileGroupAsync(new SimpleStringRequest { Value = "Klassik-Profile" }));
        Assert.False(await Service.ExistProfileGroupAsync(new SimpleStringRequest { Value = "Moderne" }));
        Assert.Equal("P1", Assert.Single(await Service.LoadProfileGroupItemsAsync(group.Id)).Profil);
        Assert.True(await Service.DeleteProfileGroupItemAsync(item.Id));
        // Deleting the item leaves the group empty before the group itself is deleted.
        Assert.Empty(await Service.LoadProfileGroupItemsAsync(group.Id));
        Assert.True(await Service.DeleteProfileGroupAsync(group.Id));
        Assert.False(await Service.DeleteProfileGroupAsync(group.Id));
    }

    [Fact]
    public async Task FaconPreise()
    {
        // The save creates a Facon price and returns it with its new id, which the list must show
        // with Preis 35.
        var facon = await Service.SaveFaconPreisAsync(new VariantFaconDto { Bezeichnung = "Facon A", Preis = 35 });

        Assert.Contains(await Service.LoadFaconPreiseAsync(), f => f.Id == facon.Id && f.Preis == 35);
        Assert.True(await Service.DeleteFaconPreisAsync(facon.Id));
        Assert.False(await Service.DeleteFaconPreisAsync(facon.Id));
    }
}
