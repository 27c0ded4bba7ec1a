/*
 * Cache key template; fill its single {0} slot with string.Format.
 */
namespace MelbeLor.Shared.Constants;

public struct CacheKey
{
    public const string TenantInfoCacheKey = "TenantInfoCacheKey_{0}";
}
