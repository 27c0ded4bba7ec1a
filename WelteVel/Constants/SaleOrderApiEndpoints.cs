/*
 * Relative API paths for the sale order service, built at compile time from two prefixes: client
 * paths for catalog, settings and promotions, and kiosk-client paths for order search, receipt
 * printing and payments.
 */
namespace WelteVel.Constants;
public struct SaleOrderApiEndpoints
{
    public const string ClientApiV1 = "/api/v1/clients";
    public const string KioskClientApiV1 = "/api/v1/kiosk_clients";

    public const string ClientBranchApi = ClientApiV1 + "/branches";
    public const string ClientKioskDeviceApi = ClientApiV1 + "/kiosk_devices";


    public const string ProductApi = ClientApiV1 + "/products";
    public const string ProductApiSearchList = ProductApi + "/search_list";
    public const string ProductCategoryApi = ClientApiV1 + "/product_categories";
    public const string ModifierGroupApi = ClientApiV1 + "/modifier_groups";
    public const string MobileClientOrderApi = KioskClientApiV1 + "/orders";
    public const string MobileClientOrderSearchApi = MobileClientOrderApi + "/search";
    /// <summary>
    /// The {id} placeholder is left in the string for Refit to fill from the parameter aliased id,
    /// for example a Guid order id.
    /// </summary>
    public const string MobileClientOrderPrintCustomerReceiptApi = MobileClientOrderApi + "/{id}/print_customer_receipt";
    public const string MobileOrderPaymentApi = KioskClientApiV1 + "/order_payments";
    public const string MobileOrderPaymentGposTerminalApi = MobileOrderPaymentApi + "/gpos_terminal";
    public const string MobileOrderPaymentGiftCardApi = MobileOrderPaymentApi + "/gift_card";

    public const string SettingApi = ClientApiV1 + "/settings";
    public const string SettingApiTaxCategories = SettingApi + "/tax_categories";
    /// <summary>
    /// {branchId} is filled from the matching branchId parameter; the admin setting path below
    /// takes the same form.
    /// </summary>
    public const string OnlineOrderSettingApi = SettingApi + "/online_order/{branchId}";
    public const string SaleOrderAdminSettingApi = SettingApi + "/order_admin_setting/{branchId}";

    public const string PromotionApi = ClientApiV1 + "/promotions";
    public const string PromotionApiCartPromotion = PromotionApi + "/cart_promotions";

    public const string ThemeSettingApi = ClientApiV1 + "/theme_settings";
    public const string CheckKioskPassCodeApi = ClientApiV1 + "/check_kiosk_pass_code";

    /// <summary>
    /// This path uses the client prefix, so it differs from MobileClientOrderApi under the
    /// kiosk-client prefix: /api/v1/clients/orders versus /api/v1/kiosk_clients/orders.
    /// </summary>
    public const string OrderApi = ClientApiV1 + "/orders";
}
