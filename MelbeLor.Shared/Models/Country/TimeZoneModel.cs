/*
 * Time zone entry pairing an identifier with its display name.
 */
namespace MelbeLor.Shared.Models;

public class TimeZoneModel
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

}
