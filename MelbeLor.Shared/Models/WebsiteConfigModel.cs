/*
 * Holds private and public captcha keys plus custom code snippets for the head, body start and
 * body end.
 */
namespace MelbeLor.Shared.Models;

public class WebsiteConfigModel
{
    public string PrivateGoogleCaptcha { get; set; }

    public string PublicGoogleCaptcha { get; set; }

    public string CustomCodeInHeadTag { get; set; }

    public string CustomCodeBeginBodyTag { get; set; }

    public string CustomCodeEndBodyTag { get; set; }
}
