/*
 * A Success flag with a Message, false and null by default.
 */
namespace Api.Core.Models;

public class SuccessModel
{
    public bool Success { get; set; }
    public string Message { get; set; }
}
