/*
 * Holds the role names used across identity code and groups some of them.
 */
namespace MelbeLor.Identity.Constants
{
    public struct RoleNameConstant
    {
        public const string Admin = "Admin";
        public const string Regular = "Regular";
        public const string Staff = "Staff";
        public const string GPosAgent = "GPosAgent";
        /// <summary>
        /// Contains a space, so the stored role name differs from the identifier.
        /// </summary>
        public const string StoreOwner = "Store Owner";

        /// <summary>
        /// Regular and GPosAgent are left out of this group.
        /// </summary>
        public static readonly string[] ClientStaffRoleNames =
        [
            Staff, StoreOwner, Admin
        ];
    }
}
