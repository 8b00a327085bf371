/*
 * A Success flag, a Belegnummer and a Message; Success is false unless set.
 */
namespace Api.Core.Models.RestResponse;

public class OrderResponse
{
    public bool Success { get; set; }
    public string Belegnummer { get; set; }
    public string Message { get; set; }
}
