/*
 * Tracks a modal's visibility and loading flags, which change only through its Show, Hide and
 * loading methods, while UpdateMode is freely settable.
 */
namespace WelteVel.Models;

public class ModalModel
{
    public bool Visible { get; private set; }
    public bool Loading { get; private set; }
    public bool UpdateMode { get; set; }

    public void Hide()
    {
        Visible = false;
    }

    public void Show()
    {
        Visible = true;
    }

    public void ShowLoading()
    {
        Loading = true;
    }

    public void HideLoading()
    {
        Loading = false;
    }
} 
