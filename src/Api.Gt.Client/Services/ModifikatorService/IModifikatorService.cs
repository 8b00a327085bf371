/*
 * Declares one asynchronous contract covering articles, their variants and the items attached to
 * both: Fassungen with Steine, Kerben, Scheiben and files, plus Oberflaechen configs, profile
 * groups and Facon prices. Articles can be looked up by int id, by article number string or by
 * file id. Child items come in matching article-level and variant-level sets. Their Add and Save
 * calls return the DTO, while their Delete calls take an int id and return a bool. Steine are
 * added to a Fassung rather than directly to an article or variant.
 */
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;
using Api.Core.Models.Modifikator.RestResponse;

namespace Api.Gt.Client.Services.Modifikator
{
    public interface IModifikatorService
    {
        /// <summary>
        /// These three loaders take the same int id and return the same ArtikelDto type; only their
        /// names tell them apart here.
        /// </summary>
        Task<ArtikelDto> LoadArtikelAsync(int id);
        Task<ArtikelDto> LoadArtikelSimpleAsync(int id);
        Task<ArtikelDto> LoadArtikelForPreislisteAsync(int id);
        /// <summary>
        /// Lookups by article number take a string key instead of the int id.
        /// </summary>
        Task<ArtikelDto> LoadArtikelFromArtnrAsync(string artikelnummer);
        Task<ArtikelDto> LoadArtikelFromArtnrSimpleAsync(string artikelnummer);
        /// <summary>
        /// Resolves an article from the id of a file rather than from the article's own id.
        /// </summary>
        Task<ArtikelDto> LoadArtikelFromFileIdAsync(int fileId);
        /// <summary>
        /// Checks existence by article number and returns a bool instead of a DTO.
        /// </summary>
        Task<bool> CheckIfArtikelExistsAsync(string artikelnummer);


        /// <summary>
        /// Both listings return summary responses, not full ArtikelDto objects.
        /// </summary>
        Task<List<ModifizierbareArtikelResponse>> ListArtikelAsync();
        Task<List<ModifizierbareArtikelResponse>> ListArtikelActiveAsync();
        /// <summary>
        /// The request and the result share the CreateConfiArtikelRequest type, so the caller gets
        /// a request object back rather than an ArtikelDto.
        /// </summary>
        Task<CreateConfiArtikelRequest> CreateConfiArtikelAsync(CreateConfiArtikelRequest request);
        /// <summary>
        /// Save and delete report their outcome only as a bool.
        /// </summary>
        Task<bool> SaveArtikelAsync(ArtikelDto artikel);
        Task<bool> DeleteArtikelAsync(int id);

        Task<VarianteDto> LoadVarianteAsync(int id);
        /// <summary>
        /// Takes a file id, not a variant id, and answers with a bool.
        /// </summary>
        Task<bool> IsFileInUseAsync(int fileid);
        /// <summary>
        /// Create returns the VarianteDto, while update and delete return only a bool.
        /// </summary>
        Task<VarianteDto> CreateVarianteAsync(VarianteDto variante);
        Task<bool> UpdateVarianteAsync(VarianteDto variante);
        Task<bool> DeleteVarianteAsync(int variantid);

        /// <summary>
        /// Import takes an ImportArtikelDataRequest and yields a full ArtikelDto.
        /// </summary>
        Task<ArtikelDto> ImportArtikelAsync(ImportArtikelDataRequest request);

        Task<List<OberflaechenConfigDto>> LoadOberflaechenConfigsAsync();
        Task<OberflaechenConfigDto> LoadOberflaechenConfigByIdAsync(int id);
        /// <summary>
        /// Saving returns the config DTO rather than a bool.
        /// </summary>
        Task<OberflaechenConfigDto> SaveOberflaechenConfig(OberflaechenConfigDto cfg);

        Task<List<ProfileGroupDto>> LoadProfileGroupsAsync();
        Task<ProfileGroupDto> CreateProfileGroupAsync(ProfileGroupDto dto);
        Task<bool> DeleteProfileGroupAsync(int id);

        /// <summary>
        /// Items are loaded by an int id, while saving an item takes and returns a
        /// ProfileGroupItemDto.
        /// </summary>
        Task<List<ProfileGroupItemDto>> LoadProfileGroupItemsAsync(int id);
        Task<ProfileGroupItemDto> SaveProfileGroupItemAsync(ProfileGroupItemDto dto);
        Task<bool> DeleteProfileGroupItemAsync(int id);

        /// <summary>
        /// Checks for an existing profile group from a SimpleStringRequest instead of an int id.
        /// </summary>
        Task<bool> ExistProfileGroupAsync(SimpleStringRequest request);

        /// <summary>
        /// Article-level Fassung calls follow the shared pattern: add and save return the DTO, and
        /// delete takes an int id and returns a bool.
        /// </summary>
        Task<ArtikelFassungDto> AddFassungToArtikelAsync(ArtikelFassungDto request);
        Task<bool> DeleteArtikelFassungAsync(int id);
        Task<ArtikelFassungDto> SaveArtikelFassungAsync(ArtikelFassungDto request);

        /// <summary>
        /// Steine hang under an article Fassung and use the same add, save and delete shape.
        /// </summary>
        Task<ArtikelSteinDto> AddSteinToFassungAsync(ArtikelSteinDto request);
        Task<ArtikelSteinDto> SaveArtikelSteinAsync(ArtikelSteinDto request);
        Task<bool> DeleteArtikelSteinAsync(int id);

        /// <summary>
        /// The variant-level counterparts of the article Fassung, Stein, Kerbe and Scheibe calls
        /// keep the same DTO-in, DTO-out shape.
        /// </summary>
        Task<VariantFassungDto> AddFassungToVarianteAsync(VariantFassungDto request);
        Task<bool> DeleteVariantFassungAsync(int id);
        Task<VariantFassungDto> SaveVariantFassungAsync(VariantFassungDto request);

        Task<VariantSteinDto> AddSteinToVariantFassungAsync(VariantSteinDto request);
        Task<VariantSteinDto> SaveVariantSteinAsync(VariantSteinDto request);
        Task<bool> DeleteVariantSteinAsync(int id);

        /// <summary>
        /// Kerben attach to an article here and to a variant in the block below.
        /// </summary>
        Task<ArtikelKerbeDto> AddKerbeToArtikelAsync(ArtikelKerbeDto request);
        Task<ArtikelKerbeDto> SaveArtikelKerbeAsync(ArtikelKerbeDto request);
        Task<bool> DeleteArtikelKerbeAsync(int id);

        Task<VariantKerbeDto> AddKerbeToVarianteAsync(VariantKerbeDto request);
        Task<VariantKerbeDto> SaveVariantKerbeAsync(VariantKerbeDto request);
        Task<bool> DeleteVariantKerbeAsync(int id);

        /// <summary>
        /// Files are added with a FileDto plus a separate int owner id. There are two delete calls,
        /// one general and one for variant files, and both are keyed by file id.
        /// </summary>
        Task<bool> DeleteFileAsync(int fileId);
        Task<FileDto> AddFileToArtikelAsync(FileDto file, int artikelId);
        Task<FileDto> AddFileToVarianteAsync(FileDto file, int variantid);
        Task<bool> DeleteVariantFileAsync(int fileid);

        /// <summary>
        /// Render files are added per article, and deleting one needs both the file id and the
        /// article id.
        /// </summary>
        Task<ArtikelRenderFileModelDto> AddRenderFileToArtikelAsync(ArtikelRenderFileModelDto file, int artikelid);
        Task<bool> DeleteRenderFileAsync(int fileid, int artikelid);

        /// <summary>
        /// Scheiben follow the article and variant split used for Fassungen and Kerben.
        /// </summary>
        Task<ArtikelScheibeDto> AddScheibeToArtikelAsync(ArtikelScheibeDto request);
        Task<bool> DeleteArtikelScheibeAsync(int id);
        Task<ArtikelScheibeDto> SaveArtikelScheibeAsync(ArtikelScheibeDto request);

        Task<VariantScheibeDto> AddScheibeToVarianteAsync(VariantScheibeDto request);
        Task<VariantScheibeDto> SaveVariantScheibeAsync(VariantScheibeDto request);
        Task<bool> DeleteVariantScheibeAsync(int id);

        /// <summary>
        /// Facon prices are loaded as one list with no filter argument, saved as a DTO and deleted
        /// by int id.
        /// </summary>
        Task<List<VariantFaconDto>> LoadFaconPreiseAsync();
        Task<VariantFaconDto> SaveFaconPreisAsync(VariantFaconDto facon);
        Task<bool> DeleteFaconPreisAsync(int id);
    }
}
