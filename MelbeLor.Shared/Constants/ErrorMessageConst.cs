/*
 * Holds one generic error message string for reuse.
 */
namespace MelbeLor.Shared.Constants;

public struct ErrorMessageConst
{
    public const string Default = "Error, please try again";
}
