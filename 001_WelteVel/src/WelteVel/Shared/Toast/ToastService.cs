namespace WelteVel.Shared.Toast;

public class ToastService
{
    public event Action? OnChange;
    public string? Message { get; private set; }
    public ToastLevelEnum Level { get; private set; }
    public ToastStatusEnum Status { get; private set; } = ToastStatusEnum.Hide;

    public void Show(string message, ToastLevelEnum level = ToastLevelEnum.Info)
    {
        (Message, Level, Status) = (message, level, ToastStatusEnum.Show);
        OnChange?.Invoke();
    }

    public void Hide()
    {
        Status = ToastStatusEnum.Hide;
        OnChange?.Invoke();
    }
}
