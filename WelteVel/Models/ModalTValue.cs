/*
 * Same visibility and loading state as a plain modal, plus a Model of type T that starts as a
 * fresh instance and can be swapped in when shown.
 */
namespace WelteVel.Models;

public class ModalTValue<T> where T : class, new()
{
    public bool Visible { get; private set; }
    public T Model { get; set; }
    public bool Loading { get; private set; }
    public bool UpdateMode { get; set; }

    /// <summary>
    /// The new() constraint lets Model be non-null before any Show call.
    /// </summary>
    public ModalTValue()
    {
        Model = new T();
    }

    public void Hide()
    {
        Visible = false;
    }

    public void Show()
    {
        Visible = true;
    }

    public void Show(T model)
    {
        Visible = true;
        Model = model;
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
