/*
 * Theme settings built from small wrappers for an image source, a link and plain text.
 * GlobalThemeModel creates its logo and licensing text objects up front, so both are non-null
 * after construction.
 */
using System.Text.Json;

namespace MelbeLor.Shared.Models;

public class GlobalThemeModel
{
    public ThemeSettingImageModel MainLogo { get; set; } = new ThemeSettingImageModel();

    public ThemeSettingTextModel LicensingText { get; set; } = new ThemeSettingTextModel();
}

public class ThemeSettingImageModel
{
    public string Src { get; set; }
}

public class ThemeSettingLinkModel
{
    public string Text { get; set; }
    public string Url { get; set; }
}


public class ThemeSettingTextModel
{
    public string Text { get; set; }
}
