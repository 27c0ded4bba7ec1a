using SQLite;

namespace WelteVel.Constants;

public static class SqlLiteConst
{
    public const string DatabaseFilename = "GPOSDevKiosk.db3";

    public const SQLite.SQLiteOpenFlags Flags =
        // open the database in read/write mode
        SQLiteOpenFlags.ReadWrite |
        // create the database if it doesn't exist
        SQLiteOpenFlags.Create |
        // enable multi-threaded database access
        SQLiteOpenFlags.SharedCache;

    /// <summary>
    /// Recomputed on every read and placed in the app's own data directory.
    /// </summary>
    public static string DatabasePath =>
        Path.Combine(FileSystem.AppDataDirectory, DatabaseFilename);
}
