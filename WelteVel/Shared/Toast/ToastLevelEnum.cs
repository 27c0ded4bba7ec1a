/*
 * Toast severity levels; Info, as the first member, is the default.
 */
namespace WelteVel.Shared.Toast
{
    public enum ToastLevelEnum
    {
        Info,
        Success,
        Warning,
        Error
    }
}
