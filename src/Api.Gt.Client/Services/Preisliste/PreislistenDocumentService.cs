/*
 * Only stores a logger and writes a trace entry on construction; it sends no requests.
 */
namespace Api.Gt.Client.Services.Preisliste;
/// <summary>
/// Service zum Aufruf des Preislisten/Verkaufsvertrag Generierungsdienstes
/// </summary>
public class PreislistenDocumentService : IPreislistenDocumentService
{
    private readonly ILogger<PreislistenDocumentService> _logger;

    public PreislistenDocumentService(ILogger<PreislistenDocumentService> logger)
    {
        _logger = logger;
        // The name fills the {ServiceName} placeholder as a structured log value.
        _logger.LogTrace("{ServiceName} created.", "PreislistenDocumentService");
    }
}
