// Stands in for .NET MAUI's BlazorWebView (Microsoft.AspNetCore.Components.WebView.Maui): the control of MainPage.xaml and
// AddMauiBlazorWebView. Shown on a window, it starts a WebViewManager that serves the page to a browser (KestrelWebViewManager).
using System.Collections.ObjectModel;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.FileProviders;
using Microsoft.Maui.Controls;

namespace Microsoft.AspNetCore.Components.WebView.Maui
{
    public class RootComponent
    {
        public string? Selector { get; set; }

        public Type? ComponentType { get; set; }
    }

    public class BlazorWebView : View
    {
        private KestrelWebViewManager? _manager;

        public string? HostPage { get; set; }

        public ObservableCollection<RootComponent> RootComponents { get; } = new();

        internal override void Show(IServiceProvider services)
        {
            base.Show(services);
            // As MAUI does: the host page's folder is the content root, the page is found in it.
            var contentRootDir = Path.GetDirectoryName(HostPage!) ?? string.Empty;
            var hostPageRelativePath = Path.GetRelativePath(contentRootDir, HostPage!);
            var contentRoot = Path.Combine(AppContext.BaseDirectory, contentRootDir);
            IFileProvider files = Directory.Exists(contentRoot) ? new PhysicalFileProvider(contentRoot) : new NullFileProvider();

            var port = Environment.GetEnvironmentVariable("MAUI_WEBVIEW_PORT") is { Length: > 0 } p ? int.Parse(p) : 5080;
            _manager = new KestrelWebViewManager(services, new Uri($"http://127.0.0.1:{port}/"), files, hostPageRelativePath);
            foreach (var root in RootComponents)
            {
                _ = _manager.AddRootComponentAsync(root.ComponentType!, root.Selector!, ParameterView.Empty);
            }

            _manager.Start();
            _manager.Navigate("/");
        }

        // Bounded: disposing the components may call into a page that is already gone and would never answer.
        internal override void Hide() => _manager?.DisposeAsync().AsTask().Wait(TimeSpan.FromSeconds(3));
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class BlazorWebViewServiceCollectionExtensions
    {
        public static IServiceCollection AddMauiBlazorWebView(this IServiceCollection services) => services.AddBlazorWebView();
    }
}
