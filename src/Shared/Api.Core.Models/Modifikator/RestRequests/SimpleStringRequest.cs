namespace Api.Core.Models.Modifikator.RestRequests;

/// <summary>
/// Wraps one string in a Value property, which gives it an object shape when serialized.
/// </summary>
public class SimpleStringRequest
{
    public string Value { get; set; }
}
