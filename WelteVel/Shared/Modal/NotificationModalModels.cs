namespace WelteVel.Shared.Modal;

public class NotificationModalErrorModel
{
    public string? Title { get; set; }
    public string? Message { get; set; }
    public Action? OnOk { get; set; }
}

public class NotificationModalInfoModel
{
    public string? Title { get; set; }
    public string? Message { get; set; }
    public Func<Task>? OnOk { get; set; }
}

public class NotificationModalConfirmModel
{
    public string? Icon { get; set; }
    public string? Message { get; set; }
    public Action? OnCancel { get; set; }
}
