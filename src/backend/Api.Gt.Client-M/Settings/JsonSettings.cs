/*
 * Shared options for reading replies: camelCase names matched case-insensitively, with indented
 * output when writing.
 */
using System.Text.Json;

namespace Api.Gt.Client.Settings;

public static class JsonSettings
{
    public static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true,
        WriteIndented = true
    };
}
