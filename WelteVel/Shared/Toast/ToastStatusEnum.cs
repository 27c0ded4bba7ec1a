/*
 * Visibility states of a toast, with Showing between Hide and Show.
 */
namespace WelteVel.Shared.Toast
{
    public enum ToastStatusEnum
    {
        Hide,
        Showing,
        Show
    }
}
