/*
 * Refit client for the sale order service: Refit generates the implementation, turning each
 * attribute into an HTTP call against the paths in SaleOrderApiEndpoints. Calls tagged with the
 * IsPublic header cover the passcode check, branches, devices, catalog, settings and promotions.
 * Order placement, printing, search and payment calls carry no such header. Route placeholders
 * such as {id} and {branchId} are filled from the parameter of the same name or alias.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Models;

using Refit;

namespace WelteVel.Services;


public interface ISaleOrderApi
{

    /// <summary>
    /// The passcode is sent as a query string, for example ?passcode=value appended to the check
    /// path.
    /// </summary>
    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.CheckKioskPassCodeApi)]
    Task<ClientKioskPasscodeDto> CheckKioskPasscode([Query] string passcode);

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ClientBranchApi)]
    Task<List<ClientBranchDto>> GetBranchList();

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ClientBranchApi + "/{id}")]
    Task<ClientBranchDto> GetBranch(int id);

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ClientKioskDeviceApi)]
    Task<List<ClientKioskDeviceDto>> GetClientKioskDeviceApiList();

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ClientKioskDeviceApi + "/{id}")]
    Task<ClientKioskDeviceDto> GetClientKioskDeviceApi([AliasAs("id")] Guid id);

    [Headers("IsPublic: true")]
    [Post(WelteVel.Constants.SaleOrderApiEndpoints.ProductApiSearchList)]
    Task<IEnumerable<ProductDto>> SearchProductList([Body] SearchProductRequestDto searchProductRequestDto);

    /// <summary>
    /// Because the parameter has no attribute, Refit sends the unmatched int as a query parameter,
    /// for example ?restaurantMenuId=3. The modifier group call below does the same with an
    /// explicit alias.
    /// </summary>
    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ProductCategoryApi)]
    Task<IEnumerable<ProductCategoryDto>> GetProductCategoryList(int restaurantMenuId);

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ModifierGroupApi)]
    Task<IEnumerable<ModifierGroupDto>> GetModifierGroupList([AliasAs("restaurantMenuId")] int restaurantMenuId);

    [Post(WelteVel.Constants.SaleOrderApiEndpoints.OrderApi)]
    Task<OrderDto> PlaceOrder(ClientCreatedOrderRequestDto clientCreatedOrderRequestDto);

    /// <summary>
    /// Returns no body; Refit throws on an error status, so a completed task means the server
    /// accepted the request.
    /// </summary>
    [Post(WelteVel.Constants.SaleOrderApiEndpoints.MobileClientOrderPrintCustomerReceiptApi)]
    Task OrderPrintCustomerReceipt([AliasAs("id")] Guid orderId);

    [Post(WelteVel.Constants.SaleOrderApiEndpoints.MobileClientOrderSearchApi)]
    public Task<PagedResult<OrderDto>> SearchOrder([Query] string passcode, [Body] SearchOrderRequestDto searchOrderRequestDto);

    /// <summary>
    /// The id fills the path and the passcode becomes a query string, for example
    /// /api/v1/kiosk_clients/orders/{guid}?passcode=value.
    /// </summary>
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.MobileClientOrderApi + "/{id}")]
    public Task<OrderDto> GetOrder([Query] string passcode, [AliasAs("id")] Guid id);

    [Post(WelteVel.Constants.SaleOrderApiEndpoints.MobileOrderPaymentGposTerminalApi)]
    Task<OrderDto> CreatePayment([Body] KioskClientCreatedPaymentDto kioskClientCreatedPaymentDto);

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.SettingApiTaxCategories)]
    Task<IEnumerable<TaxCategoryModel>> GetTaxCategories();

    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.OnlineOrderSettingApi)]
    Task<OrderPickupSettingModel> GetOnlineOrderSettings([AliasAs("branchId")] int branchId);


    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.SaleOrderAdminSettingApi)]
    Task<SaleOrderAdminSettingModel> GetSaleOrderAdminSetting([AliasAs("branchId")] int branchId);

    /// <summary>
    /// Query("key") sets the query parameter name explicitly as key.
    /// </summary>
    [Headers("IsPublic: true")]
    [Get(WelteVel.Constants.SaleOrderApiEndpoints.ThemeSettingApi)]
    Task<ThemeSettingDto> GetThemeSetting([Query("key")] string key);

    [Headers("IsPublic: true")]
    [Post(WelteVel.Constants.SaleOrderApiEndpoints.PromotionApiCartPromotion)]
    Task<IEnumerable<ApplyPromotionResponseModel>> ApplyMultipleCartPromotion(ApplyMultiplePromotionRequestDto applyMultiplePromotionRequestDto);

    /// <summary>
    /// Gift card payment posts to the sale order service under the kiosk-client prefix. This is
    /// separate from IGiftCardApi, which only applies a card.
    /// </summary>
    [Post(WelteVel.Constants.SaleOrderApiEndpoints.MobileOrderPaymentGiftCardApi)]
    Task<OrderDto> GiftCardOrderPayment([Body] ClientCreatedPaymentGiftCardDto clientGiftCardCheckoutDto);
}
