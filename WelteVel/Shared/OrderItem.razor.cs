/*
 * Renders one line of an order: the product image, its full name, the line total, the quantity and
 * the names of its modifiers. All values are read from the Item parameter, which has no default
 * and so must be set before rendering.
 */
using MelbeLor.Shared.Helpers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using WelteVel.Helpers;
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace WelteVel.Shared;

public class OrderItem : ComponentBase
{
    private const string CssScope = "b-ehoousvvtx";

    /// <summary>
    /// A null Item, or a null Product or Modifiers on it, throws during rendering.
    /// </summary>
    [Parameter] public OrderItemDto Item { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "order-item");
        builder.AddAttribute(2, CssScope);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "order-item-image");
        builder.AddAttribute(5, CssScope);
        builder.OpenElement(6, "img");
        // Only the first image is shown; when there is none, src is null and the renderer omits
        // it.
        var image = Item.Product.Images.FirstOrDefault();
        builder.AddAttribute(7, "src", image == null ? null : ImageUrlHelper.ToCdnUrl(image));
        builder.AddAttribute(8, CssScope);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(9, "\n    ");

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "order-item-info");
        builder.AddAttribute(12, CssScope);
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "order-item-info-content");
        builder.AddAttribute(15, CssScope);
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "order-item-head");
        builder.AddAttribute(18, CssScope);
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "head");
        builder.AddAttribute(21, CssScope);

        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "class", "info");
        builder.AddAttribute(24, CssScope);
        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "name");
        builder.AddAttribute(27, CssScope);
        builder.AddContent(28, Item.Product.FullName);
        builder.CloseElement();
        builder.AddMarkupContent(29, "\n                        ");
        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "price");
        builder.AddAttribute(32, CssScope);
        // Line total: each modifier's price times its own quantity is added to the unit price, and
        // that sum is multiplied by the line quantity; for example, price 10 with modifiers 2×1
        // and 1.5×2 gives 15 per unit, so a quantity of 2 shows 30.
        builder.AddContent(33, StringHelper.ToCurrency(Item.Quantity * (Item.Price + Item.Modifiers.Sum(m => m.Price * m.Quantity)), 0));
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(34, "\n                    ");

        builder.OpenElement(35, "div");
        builder.AddAttribute(36, "class", "action");
        builder.AddAttribute(37, CssScope);
        builder.AddMarkupContent(38, "\n                        x");
        builder.AddContent(39, Item.Quantity);
        builder.CloseElement();
        builder.CloseElement();

        // The modifiers container is left out entirely when there are no modifiers.
        if (Item.Modifiers.Any())
        {
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "modifiers");
            builder.AddAttribute(42, CssScope);
            // Each modifier shows only its product name; its price and quantity count only toward
            // the line total above.
            foreach (var modifier in Item.Modifiers)
            {
                builder.OpenElement(43, "div");
                builder.AddAttribute(44, "class", "item-extra");
                builder.AddAttribute(45, CssScope);
                builder.AddContent(46, modifier.Product.Name);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
