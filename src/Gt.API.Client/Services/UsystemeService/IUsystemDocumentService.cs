/*
 * Declares an asynchronous contract that produces Photokarten PDFs and images and Usystem PDFs
 * from request objects, with single and multi variants for the PDFs.
 */
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;

namespace Api.Gt.Client.Services.Usysteme
{
    public interface IUsystemDocumentService
    {
        Task<PhotokartenPdfResponse> CreatePhotokartenPdfAsync(UsystemPreislistenDocumentRequest data);
        Task<PhotokartenPdfResponse> CreatePhotokartenPdfMultiAsync(MultiPhotokartenRequest data);
        /// <summary>
        /// Takes the same request type as the single Photokarten PDF but yields an image response.
        /// </summary>
        Task<PhotokarteImageResponse> CreatePhotokartenImageAsync(UsystemPreislistenDocumentRequest request);
        Task<UsystemPdfResponse> CreateUsystemPdfAsync(UsystemPdfPreislisteRestRequest request);
        Task<UsystemPdfResponse> CreateUsystemPdfMuliAsync(MultiUsystemPdfRequest request);
    }
}
