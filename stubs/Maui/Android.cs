// Stands in for .NET Android (Android.App, Android.Content.PM, Android.Runtime, the generated resource designer) and for
// MAUI's Android head (Microsoft.Maui.MauiApplication, MauiAppCompatActivity). The program entry that Maui.Generator emits
// does what Android does: creates the [Application] class, calls OnCreate, then runs the MainLauncher [Activity].
using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool UsesCleartextTraffic { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000,
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    public class ResourceConstant
    {
    }
}

namespace Microsoft.Maui
{
    using global::Android.Runtime;

    public abstract class MauiApplication
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
        {
        }

        public static MauiApplication Current { get; private set; } = null!;

        public IServiceProvider Services { get; private set; } = null!;

        public Controls.Application Application { get; private set; } = null!;

        protected abstract MauiApp CreateMauiApp();

        public virtual void OnCreate()
        {
            Current = this;
            Services = CreateMauiApp().Services;
            Application = Services.GetRequiredService<Controls.Application>();
        }
    }

    public class MauiAppCompatActivity
    {
        private IServiceScope? _windowScope;
        private Page? _page;

        // The window: the app's MainPage shown with the window's services.
        protected virtual void OnCreate()
        {
            _windowScope = MauiApplication.Current.Services.CreateScope();
            _page = MauiApplication.Current.Application.MainPage;
            _page?.Show(_windowScope.ServiceProvider);
        }

        protected virtual void OnDestroy()
        {
            _page?.Hide();
            _windowScope?.Dispose();
        }

        // Stand-in only: the activity lives until the process is told to stop (Ctrl+C or SIGTERM).
        public void RunUntilStopped()
        {
            OnCreate();
            using var stopped = new ManualResetEventSlim();
            using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
            stopped.Wait();
            OnDestroy();

            void Stop(PosixSignalContext context)
            {
                context.Cancel = true;
                stopped.Set();
            }
        }
    }
}
