/*
 * Exercises the menu, product drawer and my-order pages through bUnit, and the shopping cart model
 * through ShoppingCartStateAction, on the branch 1 menu that the Kiosk fixture loaded. Page tests
 * tap elements with the Ext helpers, then read the outcome from ShoppingCartState or the rendered
 * markup. Cart tests call AddItem, UpdateItem, RemoveItem and UpdateAdditionalFee directly and
 * check how items merge and how totals are summed. Each test builds its own app with Kiosk.Start
 * before touching state.
 */
using MelbeLor.Shared.Helpers;
using Pelvevo.TenantApp.SaleOrder.Enums;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using Volo.Abp;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;

namespace WelteVel.Tests;

[Collection(nameof(Kiosk))]
public class MenuTests
{
    [Fact] // product drawer (size, single and multiple modifier groups with pre-selection, quantity) → cart
    public async Task Menu_puts_the_chosen_size_modifiers_and_quantity_into_the_cart()
    {
        var app = await Kiosk.Start();
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/menu");
        cut.WaitForElement(".product-item");

        Assert.Equal(["Pho", "Bun Bo Hue"], cut.FindAll(".product-item .product-name").Select(e => e.TextContent));
        await cut.Tap(".product-item", "Pho");
        // The drawer opens with the default size and a default in each modifier group already
        // active.
        Assert.Equal(["Regular", "Beef broth", "Bean sprouts"], cut.FindAll(".item-modifier.active .label").Select(e => e.TextContent));
        // A size is its own product: choosing Large makes the cart item product 102, named and
        // priced as Pho (Large).
        await cut.Tap(".item-modifier", "Large");
        // Broth allows one choice, so this replaces Beef broth. Extras allows several, so Fried
        // egg joins Bean sprouts, which leaves three modifiers.
        await cut.Tap(".item-modifier", "Spicy broth");
        await cut.Tap(".item-modifier", "Fried egg");
        await cut.Tap(".product-drawer .btn-quantity", 0); // not below 1
        // The minus tap left 1, so this plus makes the quantity 2.
        await cut.Tap(".product-drawer .btn-quantity", 1);
        // 15 for the Large size plus 2.5 of modifiers is 17.5, times 2 is 35, formatted as
        // currency.
        Assert.Equal(((15 + 1 + 1.5m) * 2).ToCurrency(), cut.Find(".product-drawer .action-additional").TextContent);
        await cut.Tap(".product-drawer .action-button");

        var item = Assert.Single(app.Get<ShoppingCartState>().ShoppingCart.Items);
        Assert.Equal((102, "Pho (Large)", 15m, 2, 8.5m), (item.ProductId, item.Name, item.Price, item.Quantity, item.TaxRate));
        // Sorted first, because the order in which modifiers are stored isn't checked.
        Assert.Equal([903, 912, 913], item.Modifiers.Select(m => m.ProductId).Order());
        Assert.Empty(cut.FindAll(".product-drawer .offcanvas"));
        // The count is the total quantity: one line of 2.
        Assert.StartsWith("My Order (2)", cut.Find(".action-container .action-button").TextContent.Trim());
    }

    [Fact] // a required group left empty blocks the cart; a sold-out product doesn't open; start over
    public async Task Menu_checks_required_groups_and_skips_unavailable_products()
    {
        var app = await Kiosk.Start();
        // Marks Extras as required only in this app's product state, so the drawer validates
        // against it.
        app.Get<ProductState>().ModifierGroups.Single(g => g.Name == "Extras").IsRequired = true; // a menu with a required multiple group
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/menu");
        cut.WaitForElement(".product-item");

        await cut.Tap(".product-item", "Pho");
        // This leaves Extras empty, while Broth keeps its default, so only Extras is reported.
        await cut.Tap(".item-modifier", "Bean sprouts"); // unselect the pre-selected one
        await cut.Tap(".product-drawer .action-button");
        Assert.Equal("Please select modifier in Extras", cut.Notice());
        Assert.Empty(app.Get<ShoppingCartState>().ShoppingCart.Items);

        await cut.Tap(".product-drawer .close-button");
        await cut.Tap(".category-item", "Appetizers");
        Assert.Contains("Sold out", cut.FindAll(".product-item").Single(e => e.TextContent.Contains("Chicken Wings")).TextContent);
        // A sold-out product is still listed and can be tapped, but the drawer stays closed.
        await cut.Tap(".product-item", "Chicken Wings");
        Assert.Empty(cut.FindAll(".product-drawer .offcanvas"));

        // Adds an item directly so that start over has something to clear; it also returns to the
        // root page.
        await app.Get<ShoppingCartStateAction>().AddItem(new() { ProductId = 201, Price = 6, Quantity = 1 });
        await cut.Tap(".start-over-button");
        Assert.Empty(app.Get<ShoppingCartState>().ShoppingCart.Items);
        var nav = ui.Nav();
        Assert.Equal(nav.BaseUri, nav.Uri);
    }

    [Fact]
    public async Task Menu_does_not_open_products_of_sold_out_or_coming_soon_categories()
    {
        var app = await Kiosk.Start();
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/menu");
        cut.WaitForElement(".product-item");
        // Here the status belongs to the category, so its products carry the label and don't open
        // either.
        foreach (var (category, product, label) in new[] { ("Desserts", "Mango Sticky Rice", "Sold out"), ("Seasonal", "Pumpkin Soup", "Coming soon") })
        {
            await cut.Tap(".category-item", category);
            Assert.Contains(label, cut.Find(".product-item").TextContent);
            await cut.Tap(".product-item", product);
            Assert.Empty(cut.FindAll(".product-drawer .offcanvas"));
        }
    }

    [Fact] // my order lists the items, changes quantities, removes, shows the total and goes to checkout
    public async Task My_order_changes_quantities_removes_items_and_goes_to_checkout()
    {
        var app = await Kiosk.Start();
        var cart = app.Get<ShoppingCartState>().ShoppingCart;
        await app.Get<ShoppingCartStateAction>().AddItem(new() { ProductId = 101, Name = "Pho (Regular)", Price = 12.5m, Quantity = 1, TaxRate = 8.5m });
        // Quantities 1 and 2 give the heading's count of 3.
        await app.Get<ShoppingCartStateAction>().AddItem(new() { ProductId = 301, Name = "Iced Coffee", Price = 4.5m, Quantity = 2, TaxRate = 10 });
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/my-order");

        Assert.Equal("My Order (3)", cut.Find(".heading-title").TextContent);
        await cut.Tap(".shopping-cart-item .btn-quantity", 1);  // Pho +
        await cut.Tap(".shopping-cart-item .btn-quantity", 2);  // coffee -
        await cut.Tap(".shopping-cart-item .btn-quantity", 2);  // coffee - (stays 1)
        Assert.Equal([2, 1], cart.Items.Select(i => i.Quantity));
        // Find takes the first input, so Pho is set to 3.
        await cut.Type(".shopping-cart-item .quantity-input", "3");
        // Index 1 is the second item's remove button, which removes the coffee; the heading then
        // counts only Pho's 3.
        await cut.Tap(".shopping-cart-item-remove button", 1);
        Assert.Equal((101, 3), (cart.Items.Single().ProductId, cart.Items.Single().Quantity));
        Assert.Equal("My Order (3)", cut.Find(".heading-title").TextContent);
        Assert.Equal(cart.GetTotal().ToCurrency(), cut.Find(".order-checkout .action-additional").TextContent);
        await cut.Tap(".order-checkout .action-button");
        Assert.EndsWith("/checkout", ui.Nav().Uri);
    }

    [Fact] // ShoppingCartModel through ShoppingCartStateAction: same product and modifiers merge; missing items throw
    public async Task Cart_merges_the_same_product_and_modifiers_and_refuses_missing_items()
    {
        var app = await Kiosk.Start();
        var (cart, action) = (app.Get<ShoppingCartState>(), app.Get<ShoppingCartStateAction>());
        var changes = 0;
        // Counts every cart-change callback, checked against the number of calls at the end.
        cart.CartItemChanged = () => { changes++; return Task.CompletedTask; };
        static ShoppingCartItemModel Pho(int quantity, params int[] modifiers) => new()
        {
            ProductId = 101, Price = 12.5m, Quantity = quantity,
            Modifiers = modifiers.Select(id => new ShoppingCartItemModel { ProductId = id, Price = 1, Quantity = 1 }).ToList()
        };

        await action.AddItem(Pho(1, 903, 912));
        // Same product and the same modifiers in a different order: merged into the first line, 1
        // + 2 = 3.
        await action.AddItem(Pho(2, 912, 903));
        // A different modifier set makes a separate line.
        await action.AddItem(Pho(1, 903));
        Assert.Equal([3, 1], cart.ShoppingCart.Items.Select(i => i.Quantity));
        // UpdateItem finds the line by product and modifier set and replaces its quantity, 1
        // becoming 5, instead of adding.
        await action.UpdateItem(Pho(5, 903));
        Assert.Equal([3, 5], cart.ShoppingCart.Items.Select(i => i.Quantity));
        // No line has modifier 901, so the update is refused.
        await Assert.ThrowsAsync<UserFriendlyException>(() => action.UpdateItem(Pho(1, 901)));
        // Pho with no modifiers matches no line.
        await Assert.ThrowsAsync<UserFriendlyException>(() => action.RemoveItem(Pho(1)));
        // Matching ignores the quantity passed and the modifier order, so this removes the line of
        // 3.
        await action.RemoveItem(Pho(0, 912, 903));
        Assert.Equal([5], cart.ShoppingCart.Items.Select(i => i.Quantity));
        // 5 equals the number of cart calls that succeeded.
        Assert.Equal(5, changes);
    }

    [Fact] // subtotal, tax per item and modifier, kiosk fees (% of subtotal, % of subtotal + tax, fixed), discount, total
    public async Task Cart_totals_add_tax_and_kiosk_fees_and_take_off_the_discount()
    {
        var app = await Kiosk.Start();
        var (state, action) = (app.Get<ShoppingCartState>(), app.Get<ShoppingCartStateAction>());
        await action.AddItem(new() { ProductId = 101, Price = 12.5m, Quantity = 1, TaxRate = 8.5m, Modifiers = [new() { ProductId = 903, Price = 1, Quantity = 1, TaxRate = 8.5m }] });
        await action.AddItem(new() { ProductId = 301, Price = 4.5m, Quantity = 1, TaxRate = 10 });
        await action.UpdateAdditionalFee(new SaleOrderAdminSettingModel
        {
            AdditionalFeeSettings =
            [
                new() { DisplayText = "service", Value = 3, CalculatedOn = AdditionalFeeCalculatedOnEnum.SubTotal },
                new() { DisplayText = "city", Value = 10, CalculatedOn = AdditionalFeeCalculatedOnEnum.SubTotalAndTax },
                new() { DisplayText = "bag", Value = 0.5m, IsPercentage = false, ApplyTo = [OrderTypeEnum.Kiosk] },
                new() { DisplayText = "delivery", Value = 4, IsPercentage = false, ApplyTo = [OrderTypeEnum.Online] },
            ]
        });
        var cart = state.ShoppingCart;
        cart.Discount = 2;

        Assert.Equal((18m, 1.60m), (cart.GetSubTotal(), cart.GetTotalTax())); // 13.5 + 4.5; 1.1475 + 0.45
        // Service is 3% of 18, giving 0.54. City is 10% of 18 + 1.60, giving 1.96. Bag is a fixed
        // 0.5 for kiosk orders. Delivery applies only to online orders, so it is absent.
        Assert.Equal([("service", 0.54m), ("city", 1.96m), ("bag", 0.5m)], cart.AdditionalFees.Select(f => (f.Name!, f.Amount)));
        // The fees add up to 3.00, so the total is 18 + 1.60 - 2 + 3.00 = 20.60.
        Assert.Equal(18 + 1.60m - 2 + 3.00m, cart.GetTotal());
        // Changes a modifier in place, without going through the action; the subtotal must still
        // follow the items.
        cart.Items[0].Modifiers[0].Quantity = 2;
        Assert.Equal(cart.GetSubTotal(), cart.Items.Sum(i => i.GetPrice())); // 14.5 + 4.5
    }
}
