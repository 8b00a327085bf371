/*
 * Adds a typed Data payload to the Succeeded and Messages fields inherited from Result.
 */
namespace Api.Core.Models.Wrapper;

public class Result<T> : Result
{
    public T Data { get; set; }
}
