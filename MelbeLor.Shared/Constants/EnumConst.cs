/*
 * Sort direction enum; Ascend is 0 and Descend is 1.
 */
namespace MelbeLor.Shared.Constants;

public enum SortType
{
    Ascend,
    Descend
}
