namespace WelteVel.Shared.Modal;

public class NotificationModalService
{
    public event Action? OnChange;
    public bool Visible { get; private set; }
    public ModalLevelEnum Level { get; private set; }
    public string? Title { get; private set; }
    public string? Message { get; private set; }
    public string? Icon { get; private set; }
    public Func<Task>? OnOk { get; private set; }
    public Action? OnCancel { get; private set; }

    public void ShowError(string message) => Show(ModalLevelEnum.Error, "Error", message);

    public void ShowError(NotificationModalErrorModel model) => Show(ModalLevelEnum.Error, model.Title, model.Message,
        onOk: model.OnOk == null ? null : () => { model.OnOk(); return Task.CompletedTask; });

    public void ShowSuccess(string message) => Show(ModalLevelEnum.Success, "Success", message);

    public void ShowInfo(NotificationModalInfoModel model) => Show(ModalLevelEnum.Info, model.Title, model.Message, onOk: model.OnOk);

    public void ShowConfirm(NotificationModalConfirmModel model) => Show(ModalLevelEnum.Confirm, "Confirm", model.Message, model.Icon, onCancel: model.OnCancel);

    public void Hide()
    {
        Visible = false;
        OnOk = null;
        OnCancel = null;
        OnChange?.Invoke();
    }

    private void Show(ModalLevelEnum level, string? title, string? message, string? icon = null, Func<Task>? onOk = null, Action? onCancel = null)
    {
        (Visible, Level, Title, Message, Icon, OnOk, OnCancel) = (true, level, title, message, icon, onOk, onCancel);
        OnChange?.Invoke();
    }
}
