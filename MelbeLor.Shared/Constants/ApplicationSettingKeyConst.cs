/*
 * Groups string keys for stored application settings: website, system, country, time zone, image
 * API and email account. Each constant's value is the same text as its name.
 */
namespace MelbeLor.Shared.Constants;

public struct ApplicationSettingKeyConst
{
    public const string WebsiteConfigSettingKey = "WebsiteConfigSettingKey";

    public const string SystemConfigSettingKey = "SystemConfigSettingKey";

    public const string CountryConfigSettingKey = "CountryConfigSettingKey";

    public const string TimeZoneConfigSettingKey = "TimeZoneConfigSettingKey";

    public const string GPosImageApi = "GPosImageApi";

    public const string EmailAccountSettingKey = "EmailAccountSettingKey";
}
