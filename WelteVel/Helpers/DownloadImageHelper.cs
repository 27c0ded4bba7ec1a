/*
 * Downloads an image over HTTP and returns its bytes, or null when the status is unsuccessful or
 * an HttpRequestException is thrown.
 */
namespace WelteVel.Helpers;

public static class DownloadImageHelper
{       
    /// <summary>
    /// One static client is reused across every call.
    /// </summary>
    private static readonly HttpClient Client = new();

    public static async Task<byte[]?> GetByteArrayImage(string url)
    {
        try
        {
            using var response = await Client.GetAsync(url);
            if (!response.IsSuccessStatusCode) return null;
            return await response.Content.ReadAsByteArrayAsync();
        }
        catch (HttpRequestException e)
        {
            Console.WriteLine("Request failed: " + e.Message);
            return null;
        }
    }
}
