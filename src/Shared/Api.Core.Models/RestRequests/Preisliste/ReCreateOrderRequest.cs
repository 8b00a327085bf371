/*
 * Request body that wraps one Belegnummer string.
 */
namespace Api.Core.Models.RestRequests.Preisliste;

public class ReCreateOrderRequest
{
    public string Belegnummer { get; set; }
}
