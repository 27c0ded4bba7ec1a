/*
 * Renders one shopping-cart line as read-only or editable, depending on ShowAction. Read-only
 * shows the quantity as "xN" beside the name and price. Editable replaces that with an
 * ActionQuantity control and a Remove button. The component keeps no state of its own: quantity
 * changes and removal go straight to the parent's callbacks, which must update Item before the
 * display changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MelbeLor.Shared.Helpers;
using WelteVel.States.ShoppingCart;

namespace WelteVel.Shared;

public class ShoppingCartItem : ComponentBase
{
    /// <summary>
    /// Attribute name put on every element so that this component's scoped styles apply to it.
    /// </summary>
    private const string CssScope = "b-lsnn6l76la";

    /// <summary>
    /// Rendering reads Modifiers directly, so that collection must not be null.
    /// </summary>
    [Parameter] public ShoppingCartItemModel Item { get; set; } = new();
    [Parameter] public EventCallback<ShoppingCartItemModel> OnRemove { get; set; }
    /// <summary>
    /// OnIncreaseQuantity, OnDecreaseQuantity and OnChanged are passed to ActionQuantity as they
    /// are; this component never calls them itself.
    /// </summary>
    [Parameter] public EventCallback OnIncreaseQuantity { get; set; }
    [Parameter] public EventCallback OnDecreaseQuantity { get; set; }
    [Parameter] public EventCallback<int> OnChanged { get; set; }
    [Parameter] public bool ShowAction { get; set; }
    [Parameter] public string Class { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Class follows the fixed class name, so a null Class leaves a trailing space.
        builder.AddAttribute(1, "class", "shopping-cart-item " + Class);
        builder.AddAttribute(2, CssScope);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "shopping-cart-item-image");
        builder.AddAttribute(5, CssScope);
        builder.OpenElement(6, "img");
        builder.AddAttribute(7, "src", Item.ProductAvatar);
        builder.AddAttribute(8, "alt");
        builder.AddAttribute(9, CssScope);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(10, "\n    ");

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "shopping-cart-item-info");
        builder.AddAttribute(13, CssScope);
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "shopping-cart-item-info-content");
        builder.AddAttribute(16, CssScope);
        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "shopping-cart-item-head");
        builder.AddAttribute(19, CssScope);
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "head");
        builder.AddAttribute(22, CssScope);

        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "class", "info");
        builder.AddAttribute(25, CssScope);
        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "name");
        builder.AddAttribute(28, CssScope);
        builder.AddContent(29, Item.Name);
        builder.CloseElement();
        builder.AddMarkupContent(30, "\n                        ");
        builder.OpenElement(31, "div");
        builder.AddAttribute(32, "class", "price");
        builder.AddAttribute(33, CssScope);
        // Unit price only: each modifier's price is added once, modifier quantity is not used, and
        // nothing is multiplied by Item.Quantity; for example, 8 plus modifiers of 1 and 0.5 shows
        // 9.5 at any quantity.
        builder.AddContent(34, StringHelper.ToCurrency(Item.Price + Item.Modifiers.Sum(m => m.Price), 0));
        builder.CloseElement();
        builder.CloseElement();

        // Read-only mode shows the quantity here; editable mode shows it in ActionQuantity below
        // instead, so the quantity appears only once.
        if (!ShowAction)
        {
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "action");
            builder.AddAttribute(37, CssScope);
            builder.AddMarkupContent(38, "\n                            x");
            builder.AddContent(39, Item.Quantity);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.AddMarkupContent(40, "\n                ");

        // Unlike the order line, this container is always rendered and stays empty when there are
        // no modifiers.
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "modifiers");
        builder.AddAttribute(43, CssScope);
        if (Item.Modifiers.Any())
        {
            foreach (var modifier in Item.Modifiers)
            {
                builder.OpenElement(44, "div");
                builder.AddAttribute(45, "class", "item-extra");
                builder.AddAttribute(46, CssScope);
                builder.AddContent(47, modifier.Name);
                builder.CloseElement();
            }
        }
        builder.CloseElement();
        builder.CloseElement();

        // Editable controls appear only with ShowAction; ActionQuantity gets the current
        // Item.Quantity on each render.
        if (ShowAction)
        {
            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "shopping-cart-item-action");
            builder.AddAttribute(50, CssScope);

            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "class", "shopping-cart-item-quantity");
            builder.AddAttribute(53, CssScope);
            builder.OpenComponent<ActionQuantity>(54);
            builder.AddComponentParameter(55, "OnChange", OnChanged);
            builder.AddComponentParameter(56, "IncreaseQuantity", OnIncreaseQuantity);
            builder.AddComponentParameter(57, "DecreaseQuantity", OnDecreaseQuantity);
            builder.AddComponentParameter(58, "Quantity", Item.Quantity);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(59, "\n                    ");

            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "shopping-cart-item-remove");
            builder.AddAttribute(62, CssScope);
            builder.OpenElement(63, "button");
            // Remove passes the whole Item so that a parent listing many lines can tell which one
            // to drop.
            builder.AddAttribute(64, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnRemove.InvokeAsync(Item)));
            builder.AddAttribute(65, CssScope);
            builder.AddContent(66, "Remove");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
