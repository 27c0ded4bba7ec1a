/*
 * Holds string keys for a local token setting and for authorization policy names or prefixes.
 */
namespace MelbeLor.Identity.Constants
{
    public struct IdentityConst
    {
        public const string LocalTokenSettingKey = "LocalToken";
        public const string WithRoleAuthorize = "WithRole:";
        public const string WithClientAuthorize = "WithClient:";
        /// <summary>
        /// Ends with two colons, unlike the single-colon role and client prefixes.
        /// </summary>
        public const string WithPermissionAuthorize = "WithPermission::";
        public const string OnlyLocalRequest = "OnlyLocalRequest";
    }
}
