using MelbeLor.Shared.Models;

namespace WelteVel.States.Global;

public class KioskThemeModel
{
    /// <summary>
    /// Starts empty, so a theme without banners gives no banners rather than null.
    /// </summary>
    public List<ThemeSettingImageModel> StartPageBanner { get; set; } = new();
}
