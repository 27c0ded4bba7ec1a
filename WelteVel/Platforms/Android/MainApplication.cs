/*
 * Android application entry point that builds the app through MauiProgram.CreateMauiApp and
 * permits cleartext HTTP traffic.
 */
using Android.App;
using Android.Runtime;

namespace WelteVel.Platforms.Android;

[Application(UsesCleartextTraffic = true)]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
