/*
 * Base URLs for the sale order and gift card services, each with a live form and local forms for
 * Android and iOS; locally the two services differ only by port.
 */
namespace WelteVel.Constants;

public struct GlobalConfigConst
{
    public const string LiveSaleOrderBaseUrlApi = "https://order.kiosk-backend.example";
    public const string LocalSaleOrderAndroidBaseUrlApi = "http://192.168.0.104:5001";
    public const string LocalSaleOrderIosBaseUrlApi = "http://localhost:5001";
    public const string LiveGiftCardBaseUrlApi = "https://wallet.kiosk-backend.example";
    public const string LocalGiftCardAndroidBaseUrlApi = "http://192.168.0.104:5004";
    public const string LocalGiftCardIosBaseUrlApi = "http://localhost:5004";
    public const string GlobalSetting = "GlobalSetting";
    public const string ProductImageListSetting = "ProductImageListSetting";
}
