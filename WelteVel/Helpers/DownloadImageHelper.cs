namespace WelteVel.Helpers;

public static class DownloadImageHelper
{       
    public static async Task<byte[]?> GetByteArrayImage(string url)
    {
        try
        {
            var client = new HttpClient();
            var response = await client.GetAsync(url);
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
