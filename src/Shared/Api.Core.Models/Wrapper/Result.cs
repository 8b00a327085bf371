/*
 * A Succeeded flag with a Messages list that starts as null, not as an empty list.
 */
namespace Api.Core.Models.Wrapper;

public class Result
{
    public bool Succeeded { get; set; }
    public List<string> Messages { get; set; }
}
