/*
 * Wraps the shared ShoppingCartState with actions that change the cart and then notify listeners
 * through CartItemChanged. Item changes are delegated to ShoppingCartModel. InitState loads tax
 * categories from the sale-order API and starts a new cart, and UpdateAdditionalFee rebuilds the
 * fee list from admin settings using the cart's current totals.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using WelteVel.Services;

namespace WelteVel.States.ShoppingCart;

public class ShoppingCartState
{
    public ShoppingCartModel ShoppingCart { get; set; } = new();
    public IEnumerable<TaxCategoryModel> TaxCategories { get; set; } = new List<TaxCategoryModel>();
    /// <summary>
    /// This listener is optional, and RaiseCartItemChanged checks it for null before awaiting it.
    /// </summary>
    public Func<Task> CartItemChanged;
}

public class ShoppingCartStateAction
{
    private readonly ShoppingCartState _shoppingCartState;
    private readonly ISaleOrderApi _saleOrderApi;

    public ShoppingCartStateAction(ShoppingCartState shoppingCartState, ISaleOrderApi saleOrderApi)
    {
        _shoppingCartState = shoppingCartState;
        _saleOrderApi = saleOrderApi;
    }

    public async Task AddItem(ShoppingCartItemModel item)
    {
        _shoppingCartState.ShoppingCart.AddItem(item);
        await RaiseCartItemChanged();
    }

    public async Task UpdateItem(ShoppingCartItemModel item)
    {
        _shoppingCartState.ShoppingCart.UpdateItem(item);
        await RaiseCartItemChanged();
    }

    public async Task ClearCart()
    {
        // Discount, GiftCardNumber and AdditionalFees are left unchanged here.
        _shoppingCartState.ShoppingCart.Items.Clear();
        _shoppingCartState.ShoppingCart.CustomerInfo = new ShoppingCartCustomerInfoModel();
        _shoppingCartState.ShoppingCart.PaymentMethod = Pelvevo.TenantApp.SaleOrder.Enums.PaymentMethodEnum.Cash;
        await RaiseCartItemChanged();
    }

    public async Task RemoveItem(ShoppingCartItemModel item)
    {
        _shoppingCartState.ShoppingCart.RemoveItem(item);
        await RaiseCartItemChanged();
    }

    public async Task InitState()
    {
        _shoppingCartState.TaxCategories = await _saleOrderApi.GetTaxCategories();
        // The new cart replaces the old one without raising CartItemChanged.
        _shoppingCartState.ShoppingCart = new ShoppingCartModel();
    }

    public Task UpdateAdditionalFee(SaleOrderAdminSettingModel adminSettingModel)
    {
        // Fees are computed from the totals at call time, so later item changes leave them
        // unchanged until this runs again.
        _shoppingCartState.ShoppingCart.AdditionalFees.Clear();
        foreach (var additionalFeeSetting in adminSettingModel.AdditionalFeeSettings)
        {
            // Only settings whose ApplyTo includes Kiosk produce a fee.
            if (additionalFeeSetting.ApplyTo.Contains(Pelvevo.TenantApp.SaleOrder.Enums.OrderTypeEnum.Kiosk))
            {
                decimal amount;
                if (additionalFeeSetting.IsPercentage)
                {
                    // Percentage fees are based on the subtotal or, for any other CalculatedOn
                    // value, on subtotal plus tax. For example, 10% of subtotal 21 is 2.10, and
                    // 10% of 21 + 2.1 tax is 2.31.
                    amount = additionalFeeSetting.CalculatedOn == Pelvevo.TenantApp.SaleOrder.Enums.AdditionalFeeCalculatedOnEnum.SubTotal
                        ? Math.Round(_shoppingCartState.ShoppingCart.GetSubTotal() * additionalFeeSetting.Value / 100, 2)
                        : Math.Round((_shoppingCartState.ShoppingCart.GetSubTotal() + _shoppingCartState.ShoppingCart.GetTotalTax()) * additionalFeeSetting.Value / 100, 2);
                }
                else
                {
                    // Fixed fees take Value as the amount, without rounding.
                    amount = additionalFeeSetting.Value;
                }

                _shoppingCartState.ShoppingCart.AdditionalFees.Add(new ShoppingCartAdditionalFeeModel
                {
                    Name = additionalFeeSetting.DisplayText,
                    Amount = amount
                });
            }
        }

        return Task.CompletedTask;
    }

    private async Task RaiseCartItemChanged()
    {
        if (_shoppingCartState.CartItemChanged != null)
        {
            await _shoppingCartState.CartItemChanged.Invoke();
        }
    }
}
