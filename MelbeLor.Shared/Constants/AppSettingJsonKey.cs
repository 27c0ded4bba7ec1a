/*
 * Holds one string key constant whose value is the same text as its name.
 */
namespace MelbeLor.Shared.Constants;

public struct AppSettingJsonKey
{
    public const string DefaultEmailSettings = "DefaultEmailSettings";
}
