/*
 * Holds a service URL and an application name as settable strings.
 */
namespace Api.Gt.Client.Settings;

public class ServiceSettings
{
    public string ServiceUrl { get; set; }


    public string AppName { get; set; }
}
