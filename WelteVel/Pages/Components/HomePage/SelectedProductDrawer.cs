/*
 * Renders a product detail drawer by building the render tree in code, showing name, description,
 * price, a quantity control, variation choices and modifier groups for the SelectedProduct
 * parameter. The component keeps no selection state of its own: every click, quantity change,
 * close or add-to-cart is forwarded to the parent through an EventCallback parameter. The drawer
 * only changes when the parent updates SelectedProduct and a re-render follows. The body is handed
 * to the outer Drawer as a RenderFragment, so RenderDrawerContent runs whenever the Drawer renders
 * its child content. Sequence numbers are fixed literals, reused on each loop iteration, so the
 * diff can match elements across renders.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelteVel.Models;
using WelteVel.Shared;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;
using Pelvevo.TenantApp.SaleOrder.Enums;

namespace WelteVel.Pages.Components.HomePage;

public class SelectedProductDrawer : ComponentBase
{
    /// <summary>
    /// Single-select modifier clicks arrive as the group id plus a one-element array holding the
    /// chosen modifier id as a string.
    /// </summary>
    [Parameter] public EventCallback<(int modifierGroupId, string[] valueStrs)> OnUpdateModifier { get; set; }
    /// <summary>
    /// Multi-select clicks pass only the group id and the clicked modifier id; what that does to
    /// the selection is up to the receiver.
    /// </summary>
    [Parameter] public EventCallback<(int modifierGroupId, int modifierId)> OnUpdateMultipleModifier { get; set; }
    /// <summary>
    /// Receives the Id of the variation row that was clicked.
    /// </summary>
    [Parameter] public EventCallback<int> OnSelectedProduct { get; set; }
    [Parameter] public EventCallback OnIncreaseQuantity { get; set; }
    [Parameter] public EventCallback OnDecreaseQuantity { get; set; }
    /// <summary>
    /// Receives the value typed into the quantity control's OnChange.
    /// </summary>
    [Parameter] public EventCallback<int> OnUpdateQuantity { get; set; }
    [Parameter] public EventCallback Hide { get; set; }
    [Parameter] public EventCallback OnAddToCart { get; set; }
    /// <summary>
    /// Defaults to an empty instance so the render code has an object to read before the parent
    /// supplies one.
    /// </summary>
    [Parameter] public ShoppingCartItemSelected SelectedProduct { get; set; } = new ShoppingCartItemSelected();

    /// <summary>
    /// Packs the two values into the tuple the callback expects; used by single-select modifier
    /// rows.
    /// </summary>
    private async Task HandleUpdateModifier(int modifierGroupId, string[] valueStrs)
    {
        await OnUpdateModifier.InvokeAsync((modifierGroupId, valueStrs));
    }

    /// <summary>
    /// The Drawer's Visible comes from SelectedProduct.Visible and its OnClose reuses Hide, so
    /// closing from the drawer and from the close button below behave alike. The title is the first
    /// product's name, null when Products is empty.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "product-drawer");
        builder.OpenComponent<WelteVel.Shared.Drawer.Drawer>(2);
        builder.AddComponentParameter(3, "Visible", SelectedProduct.Visible);
        builder.AddComponentParameter(4, "OnClose", EventCallback.Factory.Create(this, Hide));
        builder.AddComponentParameter(5, "Title", SelectedProduct.Products.FirstOrDefault()?.Name);
        // Casting the method group to RenderFragment passes the body lazily, so it is rebuilt each
        // time the Drawer renders it.
        builder.AddComponentParameter(6, "ChildContent", (RenderFragment)RenderDrawerContent);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderDrawerContent(RenderTreeBuilder builder)
    {
        // Without a chosen product only the action bar at the bottom is rendered.
        if (SelectedProduct.SelectedProduct != null)
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "product-detail-container");

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "product-name");
            builder.AddContent(14, SelectedProduct.Products.FirstOrDefault()?.Name);
            builder.CloseElement();

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "product-sub-name");
            // Casting to MarkupString makes the description render as raw HTML instead of escaped
            // text.
            builder.AddContent(17, (MarkupString)SelectedProduct.Products.FirstOrDefault()?.Description);
            builder.CloseElement();

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "product-price");
            // The price shown is the selected product's, which can differ from the first product's
            // when a variation is chosen.
            builder.AddContent(20, SelectedProduct.SelectedProduct?.SellingPrice.ToCurrency());
            builder.CloseElement();

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "product-quantity");
            builder.OpenComponent<ActionQuantity>(23);
            builder.AddComponentParameter(24, "DecreaseQuantity", EventCallback.Factory.Create(this, () => OnDecreaseQuantity.InvokeAsync()));
            builder.AddComponentParameter(25, "IncreaseQuantity", EventCallback.Factory.Create(this, () => OnIncreaseQuantity.InvokeAsync()));
            builder.AddComponentParameter(26, "OnChange", EventCallback.Factory.Create<int>(this, (int value) => { OnUpdateQuantity.InvokeAsync(value); }));
            // The displayed quantity is read from SelectedProduct, so the control shows whatever
            // the parent stores after the callbacks above.
            builder.AddComponentParameter(27, "Quantity", SelectedProduct.Quantity);
            builder.CloseComponent();
            builder.CloseElement();

            // Options appear only when there is at least one product to offer.
            if (SelectedProduct.Products.Any() && SelectedProduct.SelectedProduct != null)
            {
                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "option-section");
                // When the first product is a variation, Products is treated as the list of sizes:
                // the first entry is rendered on its own and the rest in the loop below, each
                // marked active when its Id equals the selected product's Id. Example: Products
                // with ids 7, 8 and 9 and a selected Id of 8 render three rows with only the
                // second active.
                if (SelectedProduct.Products.FirstOrDefault()?.IsVariation == true)
                {
                    builder.AddMarkupContent(32, "<div class=\"option-header\">Size <span>(Required)</span></div>");
                    builder.OpenElement(33, "div");
                    builder.AddAttribute(34, "class", "option-body");

                    builder.OpenElement(35, "div");
                    builder.AddAttribute(36, "class", $"item-modifier {(SelectedProduct.SelectedProduct.Id == SelectedProduct.Products.FirstOrDefault()?.Id ? "active" : string.Empty)}");
                    // The enclosing Any check guarantees a first product, which the null-forgiving
                    // operator relies on.
                    builder.AddAttribute(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => OnSelectedProduct.InvokeAsync(SelectedProduct.Products.FirstOrDefault()!.Id)));
                    builder.OpenElement(38, "div");
                    builder.AddAttribute(39, "class", "label");
                    // The row label is the first variation attribute's ManualValue, blank when
                    // there is none.
                    builder.AddContent(40, SelectedProduct.Products.FirstOrDefault()?.VariationAttributes.FirstOrDefault()?.ManualValue);
                    builder.CloseElement();
                    builder.OpenElement(41, "div");
                    builder.AddAttribute(42, "class", "price");
                    builder.AddContent(43, SelectedProduct.Products.FirstOrDefault()?.SellingPrice.ToCurrency());
                    builder.CloseElement();
                    builder.CloseElement();

                    // Skip(1) keeps the first product from being rendered twice.
                    foreach (var variation in SelectedProduct.Products.Skip(1))
                    {
                        builder.OpenElement(44, "div");
                        builder.AddAttribute(45, "class", $"item-modifier {(SelectedProduct.SelectedProduct.Id == variation.Id ? "active" : string.Empty)}");
                        // Each foreach iteration captures its own variation, so every row reports
                        // its own Id.
                        builder.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => OnSelectedProduct.InvokeAsync(variation.Id)));
                        builder.OpenElement(47, "div");
                        builder.AddAttribute(48, "class", "label");
                        builder.AddContent(49, variation.VariationAttributes.FirstOrDefault()?.ManualValue);
                        builder.CloseElement();
                        builder.OpenElement(50, "div");
                        builder.AddAttribute(51, "class", "price");
                        builder.AddContent(52, variation?.SellingPrice.ToCurrency());
                        builder.CloseElement();
                        builder.CloseElement();
                    }

                    builder.CloseElement();
                }
                // Closes the size section; this div is emitted even when the product is not a
                // variation, leaving an empty section.
                builder.CloseElement();

                // Each modifier group gets its own section with a header and a body.
                foreach (var modifierGroup in SelectedProduct.ProductModifierGroups)
                {
                    builder.OpenElement(60, "div");
                    builder.AddAttribute(61, "class", "option-section");

                    builder.OpenElement(62, "div");
                    builder.AddAttribute(63, "class", "option-header");
                    builder.AddContent(64, modifierGroup.Name);
                    // Single-select groups are labelled required even when IsRequired is false.
                    if (modifierGroup.IsRequired || modifierGroup.SelectType == SelectTypeEnum.Single)
                    {
                        builder.AddMarkupContent(65, "<span>(Required)</span>");
                    }
                    builder.CloseElement();

                    builder.OpenElement(66, "div");
                    builder.AddAttribute(67, "class", "option-body");
                    if (modifierGroup.SelectType == SelectTypeEnum.Single)
                    {
                        // The current choice is the first selected modifier whose Id belongs to
                        // this group, so selections in other groups are ignored. Example: group
                        // modifiers 3 and 4 with selected modifiers 1 and 4 give 4.
                        var selected = SelectedProduct.SelectedModifiers.FirstOrDefault(m => modifierGroup.Modifiers.Any(mo => mo.Id == m.Id))?.Id;
                        // If nothing in a single-select group is selected yet, its body stays
                        // empty and none of its modifiers are listed.
                        if (selected.HasValue)
                        {
                            foreach (var modifier in modifierGroup.Modifiers)
                            {
                                builder.OpenElement(68, "div");
                                builder.AddAttribute(69, "class", $"item-modifier {(selected.Value == modifier.Id ? "active" : string.Empty)}");
                                // The clicked id goes out as a one-element string array through
                                // HandleUpdateModifier.
                                builder.AddAttribute(70, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleUpdateModifier(modifierGroup.Id, [modifier.Id.ToString()])));
                                builder.OpenElement(71, "div");
                                builder.AddAttribute(72, "class", "label");
                                builder.AddContent(73, modifier.Name);
                                builder.CloseElement();
                                builder.OpenElement(74, "div");
                                builder.AddAttribute(75, "class", "price");
                                builder.AddContent(76, modifier.SellingPrice.ToCurrency());
                                builder.CloseElement();
                                builder.CloseElement();
                            }
                        }
                    }
                    else
                    {
                        // In other groups a row is active when its Id appears anywhere in
                        // SelectedModifiers, so several rows can be active at once.
                        foreach (var modifier in modifierGroup.Modifiers)
                        {
                            builder.OpenElement(77, "div");
                            builder.AddAttribute(78, "class", $"item-modifier {(SelectedProduct.SelectedModifiers.Any(m => m.Id == modifier.Id) ? "active" : string.Empty)}");
                            builder.AddAttribute(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => OnUpdateMultipleModifier.InvokeAsync((modifierGroup.Id, modifier.Id))));
                            builder.OpenElement(80, "div");
                            builder.AddAttribute(81, "class", "label");
                            builder.AddContent(82, modifier.Name);
                            builder.CloseElement();
                            builder.OpenElement(83, "div");
                            builder.AddAttribute(84, "class", "price");
                            builder.AddContent(85, modifier.SellingPrice.ToCurrency());
                            builder.CloseElement();
                            builder.CloseElement();
                        }
                    }
                    // Closes the option body.
                    builder.CloseElement();

                    // Closes this group's option section.
                    builder.CloseElement();
                }
            }

            // Closes the product-detail-container.
            builder.CloseElement();
        }

        // The action bar is rendered whether or not a product is selected.
        builder.OpenElement(90, "div");
        builder.AddAttribute(91, "class", "product-action");
        builder.OpenElement(92, "button");
        builder.AddAttribute(93, "class", "btn close-button");
        // The close button raises the same Hide callback as the Drawer's OnClose.
        builder.AddAttribute(94, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Hide.InvokeAsync()));
        builder.AddMarkupContent(95, "<img src=\"img/close.png\" alt>");
        builder.CloseElement();
        builder.OpenComponent<ActionButton>(96);
        builder.AddComponentParameter(97, "Class", "btn-lg btn-primary");
        builder.AddComponentParameter(98, "OnClick", EventCallback.Factory.Create(this, OnAddToCart));
        // The button's extra text is SelectedProduct.GetPrice formatted as currency, or an empty
        // string when formatting yields null.
        builder.AddComponentParameter(99, "AdditionalText", SelectedProduct.GetPrice().ToCurrency() ?? "");
        builder.AddComponentParameter(100, "Text", "Add to cart");
        builder.CloseComponent();
        builder.CloseElement();
    }
}
