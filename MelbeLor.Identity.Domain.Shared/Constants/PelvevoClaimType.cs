/*
 * Collects claim type names in one place; most reuse AbpClaimTypes values, while TenantName and
 * Active are literal strings defined here.
 */
using Volo.Abp.Security.Claims;

namespace MelbeLor.Identity.Constants;
public static class PelvevoClaimType
{
    /// <summary>
    /// These are static readonly rather than const because AbpClaimTypes members are not
    /// compile-time constants, so each field takes its value when this class is initialized.
    /// </summary>
    public static readonly string UserName = AbpClaimTypes.UserName;
    public static readonly string UserId = AbpClaimTypes.UserId;
    public static readonly string Role = AbpClaimTypes.Role;
    public static readonly string Email = AbpClaimTypes.Email;
    public static readonly string EmailVerified = AbpClaimTypes.EmailVerified;
    public static readonly string PhoneNumber = AbpClaimTypes.PhoneNumber;
    public static readonly string PhoneNumberVerified = AbpClaimTypes.PhoneNumberVerified;
    public static readonly string TenantId = AbpClaimTypes.TenantId;
    /// <summary>
    /// Not taken from AbpClaimTypes; this literal is used as the claim name.
    /// </summary>
    public static readonly string TenantName = "TenantName";
    public static readonly string EditionId = AbpClaimTypes.EditionId;
    public static readonly string ClientId = AbpClaimTypes.ClientId;
    public static readonly string Active = "Active";
}
