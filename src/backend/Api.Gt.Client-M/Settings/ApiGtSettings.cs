/*
 * Groups the authentication and service settings into one object with settable properties.
 */
namespace Api.Gt.Client.Settings;

public class ApiGtSettings
{
    public AuthSettings AuthSettings { get; set; }
    public ServiceSettings ServiceSettings { get; set; }
}
