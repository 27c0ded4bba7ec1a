// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
using System.Text.Json;

namespace System;

public static class AbpStringExtensions
{
    // "PhoneNumber" / "phoneNumber" -> "phone_number"
    public static string ToSnakeCase(this string str)
    {
        return string.IsNullOrWhiteSpace(str) ? str : JsonNamingPolicy.SnakeCaseLower.ConvertName(str);
    }
}
