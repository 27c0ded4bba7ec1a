/*
 * A field name with an optional direction; null Order means none given.
 */
using MelbeLor.Shared.Constants;

namespace MelbeLor.Shared.Models;

public class SortModel
{
    public string Field { get; set; }
    public SortType? Order { get; set; }
}
