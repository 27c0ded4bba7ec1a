/*
 * Modal kinds; unlike the toast levels, these also include Confirm.
 */
namespace WelteVel.Shared.Modal
{
    public enum ModalLevelEnum
    {
        Info,
        Success,
        Warning,
        Confirm,
        Error
    }
}
