/*
 * Page route paths; the first three are lowercase, while the rest keep capitalised segments
 * exactly as written.
 */
namespace WelteVel.Constants;

public struct RouteConst
{
    public const string IndexRoute = "/";
    public const string MenuRoute = "/menu";
    public const string KioskSettingRoute = "/kiosk-setting";
    public const string InfoRoute = "/Info";
    public const string CheckoutRoute = "/Checkout";
    public const string OrderHistory = "/OrderHistory";
}
