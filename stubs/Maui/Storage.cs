// Stands in for .NET MAUI Essentials storage (Microsoft.Maui.Storage): the app-data folder and Preferences kept in a file there.
// The folder is MAUI_APP_DATA, default <LocalApplicationData>/<entry assembly name>.
using System.Reflection;
using System.Text.Json;

namespace Microsoft.Maui.Storage
{
    public interface IFileSystem
    {
        string AppDataDirectory { get; }
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new AppDataFileSystem();

        public static string AppDataDirectory => Current.AppDataDirectory;

        private sealed class AppDataFileSystem : IFileSystem
        {
            public string AppDataDirectory { get; } = Directory.CreateDirectory(
                Environment.GetEnvironmentVariable("MAUI_APP_DATA") is { Length: > 0 } folder
                    ? folder
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        Assembly.GetEntryAssembly()!.GetName().Name!)).FullName;
        }
    }

    public interface IPreferences
    {
        T Get<T>(string key, T defaultValue);

        void Set<T>(string key, T value);
    }

    public static class Preferences
    {
        public static IPreferences Default { get; } = new FilePreferences();

        // All preferences in one JSON object in <app data>/preferences.json.
        private sealed class FilePreferences : IPreferences
        {
            private readonly object _gate = new();

            private static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

            public T Get<T>(string key, T defaultValue)
            {
                lock (_gate)
                {
                    return Read().TryGetValue(key, out var value) ? value.Deserialize<T>()! : defaultValue;
                }
            }

            public void Set<T>(string key, T value)
            {
                lock (_gate)
                {
                    var all = Read();
                    // A null value is stored as JSON null, after which Get no longer returns
                    // defaultValue for the key; MAUI removes the key on null, and it accepts only
                    // a fixed set of simple types, not any type System.Text.Json handles.
                    all[key] = JsonSerializer.SerializeToElement(value);
                    File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
                }
            }

            private static Dictionary<string, JsonElement> Read() => File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))!
                : new();
        }
    }
}
