/*
 * Models a kiosk shopping cart and its price math. Lines are matched by product and modifier set,
 * so adding an identical line raises its quantity instead of adding a row. Update and remove throw
 * a UserFriendlyException when no matching line exists. Totals are computed on demand from the
 * items, while AdditionalFees holds amounts that are set from outside.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using Volo.Abp;

namespace WelteVel.States.ShoppingCart;

public class ShoppingCartModel
{
    public List<ShoppingCartItemModel> Items { get; set; } = new();
    public decimal Discount { get; set; }
    public PaymentMethodEnum PaymentMethod { get; set; } = PaymentMethodEnum.Cash;
    public ShoppingCartCustomerInfoModel CustomerInfo { get; set; } = new();
    public string GiftCardNumber { get; set; } = string.Empty;
    public List<ShoppingCartAdditionalFeeModel> AdditionalFees { get; set; } = new();

    public ShoppingCartItemModel? GetExistItem(ShoppingCartItemModel item)
    {
        // Two lines match when the product and the modifier count agree and every modifier on the
        // cart line has one on the new item with the same product and quantity; modifier order is
        // ignored.
        return Items.FirstOrDefault(m =>
            m.ProductId == item.ProductId &&
            m.Modifiers.Count == item.Modifiers.Count &&
            m.Modifiers.All(modifier =>
                item.Modifiers.Any(map =>
                    map.ProductId == modifier.ProductId &&
                    map.Quantity == modifier.Quantity
                )
            )
        );
    }

    public void AddItem(ShoppingCartItemModel item)
    {
        var existingItem = GetExistItem(item);
        if (existingItem == null)
        {
            Items.Add(item);
        }
        else
        {
            existingItem.Quantity += item.Quantity;
        }
    }

    public void UpdateItem(ShoppingCartItemModel item)
    {
        var existingItem = GetExistItem(item);
        if (existingItem == null)
        {
            throw new UserFriendlyException("Item does not exist");
        }

        // The quantity is replaced here, not added to as in AddItem.
        existingItem.Quantity = item.Quantity;
    }

    public void RemoveItem(ShoppingCartItemModel item)
    {
        var existingItem = GetExistItem(item);
        if (existingItem == null)
        {
            throw new UserFriendlyException("Item does not exist");
        }

        Items.Remove(existingItem);
    }

    public decimal GetSubTotal()
    {
        // Each line is its base price plus each modifier's price times that modifier's quantity,
        // all times the line quantity. For example, price 5 with a 1.00 modifier at quantity 2 and
        // line quantity 3 gives (5 + 2) × 3 = 21. Rounding to cents happens once, on the sum.
        return Math.Round(Items.Sum(m => (m.Price + m.Modifiers.Sum(mo => mo.Price * mo.Quantity)) * m.Quantity), 2);
    }

    public decimal GetTotalTax()
    {
        // The line TaxRate applies to the base price and each modifier uses its own rate. With the
        // example above at 10% for both, the tax is (0.5 + 0.2) × 3 = 2.1.
        return Math.Round(Items.Sum(m =>
            (m.Price * m.TaxRate / 100 + m.Modifiers.Sum(mo => mo.Price * mo.Quantity * mo.TaxRate / 100))
            * m.Quantity), 2);
    }

    public decimal GetTotalAdditionalFee()
    {
        return Math.Round(AdditionalFees.Sum(m => m.Amount), 2);
    }

    /// <summary>
    /// Discount is subtracted as a flat amount.
    /// </summary>
    public decimal GetTotal() => GetSubTotal() + GetTotalTax() - Discount + GetTotalAdditionalFee();

    public int GetTotalQuantity() => Items.Select(m => m.Quantity).Sum();
}

public class ShoppingCartItemModel
{
    public string? ProductAvatar { get; set; }
    public int ProductId { get; set; }
    public decimal Price { get; set; }
    public int Quantity { get; set; }
    public List<ShoppingCartItemModel> Modifiers { get; set; } = new();
    public string? Image { get; set; }
    public string? Name { get; set; }
    public decimal TaxRate { get; set; }

    public decimal GetPrice()
    {
        return (Price + Modifiers.Select(m => m.Price * m.Quantity).Sum()) * Quantity;
    }
}

public class ShoppingCartCustomerInfoModel
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Phone { get; set; }
    public string? Email { get; set; }
}

public class ShoppingCartAdditionalFeeModel
{
    public string? Name { get; set; }
    public decimal Amount { get; set; }
}
