/*
 * Wraps System.Text.Json around one shared options object: web defaults, camelCase property names
 * and dictionary keys, and case-insensitive reading, so "MetaTitle" is written as "metaTitle".
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MelbeLor.Shared.Helpers;

public static class JsonSerializerHelper
{
    /// <summary>
    /// Every call reuses this instance; System.Text.Json makes options read-only after first use,
    /// so changing them later throws.
    /// </summary>
    public static JsonSerializerOptions JsonSerializerOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web)
    {
        PropertyNameCaseInsensitive = true,
        DictionaryKeyPolicy = JsonNamingPolicy.CamelCase,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    public static string Serialize<T>(T value)
    {
        return JsonSerializer.Serialize(value, JsonSerializerOptions);
    }

    public static T Deserialize<T>(string json)
    {
        return JsonSerializer.Deserialize<T>(json, JsonSerializerOptions);
    }
}

/// <summary>
/// Naming policy that passes each name through the ToSnakeCase string extension.
/// </summary>
public class SnakeCaseNamingPolicy : JsonNamingPolicy
{
    public override string ConvertName(string name) =>
        name.ToSnakeCase();
}
