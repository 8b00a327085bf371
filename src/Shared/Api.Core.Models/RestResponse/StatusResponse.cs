/*
 * A Success flag with a Message, the same fields as SuccessModel.
 */
namespace Api.Core.Models.RestResponse;

public class StatusResponse
{
    public bool Success { get; set; }
    public string Message { get; set; }
}
