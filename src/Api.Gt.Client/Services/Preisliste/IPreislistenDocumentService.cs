/*
 * Service contract with no members, registered as a plain transient in AddApiGtClient.
 */
namespace Api.Gt.Client.Services.Preisliste;

public interface IPreislistenDocumentService
{
}
