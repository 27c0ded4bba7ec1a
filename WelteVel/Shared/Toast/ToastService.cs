namespace WelteVel.Shared.Toast;

public class ToastService
{
}
