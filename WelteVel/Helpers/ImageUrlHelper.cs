/*
 * Extension methods that build image URLs from a configurable base and turn a local file into a
 * base64 data URI typed by its extension.
 */
using System.Text;

namespace WelteVel.Helpers;

public static class ImageUrlHelper
{
    public static string CdnBaseUrl { get; set; } = "https://images.cdn.example";

    /// <summary>
    /// Plain concatenation with no separator, so the file name must supply any leading slash.
    /// </summary>
    public static string ToCdnUrl(this string imageFileName) => $"{CdnBaseUrl}{imageFileName}";

    public static async Task<string> ToBase64Image(this string path)
    {
        try
        {
            var fileName = Path.GetFileName(path);
            if (!File.Exists(path))
            {
                // A missing file yields an empty string instead of an exception.
                return string.Empty;
            }

            var fileBytes = await File.ReadAllBytesAsync(path);

            var builder = new StringBuilder();
            builder.Append($"data:{GetContentType(Path.GetExtension(fileName))};base64,");
            builder.Append(Convert.ToBase64String(fileBytes, 0, fileBytes.Length));

            return builder.ToString();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            throw;
        }
    }

    /// <summary>
    /// Unknown or missing extensions fall back to image/png; for example ".JPG" is trimmed and
    /// lowercased to "jpg", giving image/jpeg.
    /// </summary>
    private static string GetContentType(string extension) => (extension ?? string.Empty).TrimStart('.').ToLowerInvariant() switch
    {
        "jpg" => "image/jpeg",
        "jpeg" => "image/jpeg",
        "png" => "image/png",
        "gif" => "image/gif",
        "webp" => "image/webp",
        _ => "image/png",
    };
}
