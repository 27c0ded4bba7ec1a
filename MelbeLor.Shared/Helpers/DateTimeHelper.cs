/*
 * Converts DateTime values between UTC and a named time zone, and picks date format strings by
 * language code. Time zone IDs go through TZConvert.GetTimeZoneInfo, which accepts Windows or IANA
 * names.
 */
using System;
using TimeZoneConverter;

namespace MelbeLor.Shared.Helpers;

public static class DateTimeHelper
{
    /// <summary>
    /// Kind is forced to Utc, so the input is read as UTC whatever its Kind; 12:00 with
    /// "Asia/Ho_Chi_Minh" becomes 19:00.
    /// </summary>
    public static DateTime ToCurrentTimeZone(this DateTime dateTime, string timeZoneId)
    {
        return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc),
            TZConvert.GetTimeZoneInfo(timeZoneId));
    }

    /// <summary>
    /// Reads the value as wall-clock time in the zone; forcing Unspecified avoids the
    /// ArgumentException ConvertTimeToUtc raises for Local or Utc values paired with another zone.
    /// </summary>
    public static DateTime ToUtcTime(this DateTime dateTime, string timeZoneId)
    {
        return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified),
            TZConvert.GetTimeZoneInfo(timeZoneId));
    }

    /// <summary>
    /// Only "vi" gets day-first order; any other code, null included, falls to month-first, and
    /// FormatDateTime uses 12-hour hh with AM/PM.
    /// </summary>
    public static string
        FormatDate(string localization)
        {
            return localization switch
            {
                "en" => "MM/dd/yyyy",
                "vi" => "dd/MM/yyyy",
                _ => "MM/dd/yyyy"
            };
        }

        public static string FormatDateTime(string localization)
        {
            return localization switch
            {
                "en" => "MM/dd/yyyy hh:mm tt",
                "vi" => "dd/MM/yyyy hh:mm tt",
                _ => "MM/dd/yyyy hh:mm tt"
            };
        }
}
