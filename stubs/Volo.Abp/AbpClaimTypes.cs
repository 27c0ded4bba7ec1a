// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
using System.Security.Claims;

namespace Volo.Abp.Security.Claims;

public static class AbpClaimTypes
{
    public static string UserName { get; set; } = ClaimTypes.Name;
    public static string UserId { get; set; } = ClaimTypes.NameIdentifier;
    public static string Role { get; set; } = ClaimTypes.Role;
    public static string Email { get; set; } = ClaimTypes.Email;
    public static string EmailVerified { get; set; } = "email_verified";
    public static string PhoneNumber { get; set; } = "phone_number";
    public static string PhoneNumberVerified { get; set; } = "phone_number_verified";
    public static string TenantId { get; set; } = "tenantid";
    public static string EditionId { get; set; } = "editionid";
    public static string ClientId { get; set; } = "client_id";
}
