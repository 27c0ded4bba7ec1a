/*
 * System name, a Windows time zone ID and notification emails. IanaTimeZone maps TimeZone through
 * TZConvert with territory "001", e.g. "SE Asia Standard Time" to "Asia/Bangkok", and is null when
 * TimeZone is empty.
 */
using System.Collections.Generic;
using TimeZoneConverter;

namespace MelbeLor.Shared.Models;

public class SystemConfigModel
{
    public string Name { get; set; }

    public string TimeZone { get; set; }

    public IEnumerable<string> NotificationEmails { get; set; } = new List<string>();

    public string IanaTimeZone
    {
        get
        {
            if (!string.IsNullOrEmpty(TimeZone))
            {
                return TZConvert.WindowsToIana(TimeZone, "001");
            }

            return null;
        }
    }
}
