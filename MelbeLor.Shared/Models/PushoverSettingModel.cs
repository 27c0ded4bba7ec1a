/*
 * Holds a user key and a token key as strings.
 */
namespace MelbeLor.Shared.Models;

public class PushoverSettingModel
{
    public string UserKey { get; set; }

    public string TokenKey { get; set; }
}
