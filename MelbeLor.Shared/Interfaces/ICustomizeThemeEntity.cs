/*
 * GetCustomizeTheme parses the CustomizeTheme JSON into an object, a JsonElement under
 * System.Text.Json, or returns an empty anonymous object, serialized as {}, when the string is
 * null or empty.
 */
using MelbeLor.Shared.Helpers;

namespace MelbeLor.Shared.Interfaces;

public interface ICustomizeThemeEntity
{
    string CustomizeTheme { get; set; }
}

public static class CustomizeThemeExtension
{
    public static object GetCustomizeTheme(this ICustomizeThemeEntity customizeThemeEntity)
    {
        if (!string.IsNullOrEmpty(customizeThemeEntity.CustomizeTheme))
        {
            return JsonSerializerHelper.Deserialize<object>(customizeThemeEntity.CustomizeTheme);
        }
        else
        {
            return new { };
        }
    }
}
