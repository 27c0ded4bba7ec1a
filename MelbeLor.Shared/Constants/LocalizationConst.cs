/*
 * Holds the string key "lang" for the language value.
 */
namespace MelbeLor.Shared.Constants;

public struct LocalizationConst
{
    public const string LanguageKey = "lang";
}
