// Stands in for .NET MAUI hosting (Microsoft.Maui.Hosting, Microsoft.Maui.Controls.Hosting): the app builder and its services.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiApp
    {
        internal MauiApp(IServiceProvider services) => Services = services;

        public IServiceProvider Services { get; }

        public static MauiAppBuilder CreateBuilder() => new();
    }

    public sealed class MauiAppBuilder
    {
        internal MauiAppBuilder()
        {
            Configuration.AddEnvironmentVariables();
            // What Android's logcat shows: warnings and errors, here on the console.
            Services.AddLogging(logging => logging.AddConsole().SetMinimumLevel(LogLevel.Warning));
        }

        public IServiceCollection Services { get; } = new ServiceCollection();

        public ConfigurationManager Configuration { get; } = new();

        public MauiApp Build()
        {
            Services.AddSingleton<IConfiguration>(Configuration);
            return new MauiApp(Services.BuildServiceProvider());
        }
    }

    public record FontDescriptor(string Filename, string? Alias);

    public interface IFontCollection : IList<FontDescriptor>
    {
    }

    public static class FontCollectionExtensions
    {
        public static IFontCollection AddFont(this IFontCollection fontCollection, string filename, string? alias = null)
        {
            fontCollection.Add(new FontDescriptor(filename, alias));
            return fontCollection;
        }
    }

    public static class FontsMauiAppBuilderExtensions
    {
        public static MauiAppBuilder ConfigureFonts(this MauiAppBuilder builder, Action<IFontCollection>? configureDelegate)
        {
            var fonts = new FontCollection();
            configureDelegate?.Invoke(fonts);
            // Each call adds a separate collection and only the last one registered is resolved,
            // whereas MAUI combines every ConfigureFonts call; nothing here loads the font files
            // either, while MAUI registers them so FontFamily aliases resolve.
            builder.Services.AddSingleton<IFontCollection>(fonts);
            return builder;
        }

        private sealed class FontCollection : List<FontDescriptor>, IFontCollection
        {
        }
    }
}

namespace Microsoft.Maui.Controls.Hosting
{
    using Microsoft.Maui.Hosting;

    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiApp<TApp>(this MauiAppBuilder builder) where TApp : Application
        {
            builder.Services.AddSingleton<Application, TApp>();
            return builder;
        }
    }
}
