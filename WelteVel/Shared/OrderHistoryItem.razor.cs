/*
 * Renders one past order as a card: the first product's image, the customer's name and phone, the
 * order number, the creation time, the total quantity and amount, a link to the detail page and
 * two print buttons. Every value is read from the Item parameter during rendering, and nothing is
 * cached. PassCode is used only to build the detail link. The print buttons hand control back to
 * the parent through OnCustomerPrintJob and OnKitchenPrintJob.
 */
using MelbeLor.Shared.Helpers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelteVel.Helpers;
using WelteVel.States.ShoppingCart;
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace WelteVel.Shared;

public class OrderHistoryItem : ComponentBase
{
    /// <summary>
    /// Attribute name put on every element so that this component's scoped styles apply to it.
    /// </summary>
    private const string CssScope = "b-xbi9t342ae";

    /// <summary>
    /// Defaults to an empty order, but rendering needs at least one order item because the image
    /// lookup below calls First().
    /// </summary>
    [Parameter] public OrderDto Item { get; set; } = new();
    [Parameter] public EventCallback<ShoppingCartItemModel> OnCustomerPrintJob { get; set; }
    [Parameter] public EventCallback<ShoppingCartItemModel> OnKitchenPrintJob { get; set; }
    [Parameter] public string Class { get; set; }
    /// <summary>
    /// Appended to the detail link exactly as given; it is neither checked nor encoded here.
    /// </summary>
    [Parameter] public string PassCode { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Class follows the fixed class name, so a null Class leaves only "order-history-item "
        // with a trailing space.
        builder.AddAttribute(1, "class", "order-history-item " + Class);
        builder.AddAttribute(2, CssScope);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "order-history-item-head");
        builder.AddAttribute(5, CssScope);

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "order-item-image");
        builder.AddAttribute(8, CssScope);
        builder.OpenElement(9, "img");
        // First() throws InvalidOperationException when the order has no items; if the first
        // item's product has no images, image is null.
        var image = Item.OrderItems.First().Product.Images.FirstOrDefault();
        // When the value is null the renderer leaves src out, so the img has no source.
        builder.AddAttribute(10, "src", image == null ? null : ImageUrlHelper.ToCdnUrl(image));
        builder.AddAttribute(11, CssScope);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(12, "\n         ");

        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "order-item-info");
        builder.AddAttribute(15, CssScope);
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "order-item-info-content");
        builder.AddAttribute(18, CssScope);
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "order-item-head");
        builder.AddAttribute(21, CssScope);
        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "class", "sub-head");
        builder.AddAttribute(24, CssScope);

        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "info");
        builder.AddAttribute(27, CssScope);
        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "name");
        builder.AddAttribute(30, CssScope);
        // Last name comes first and both parts are upper-cased; the ?. operator makes a missing
        // part render as empty text instead of throwing.
        builder.AddContent(31, Item.LastName?.ToUpper());
        builder.AddContent(32, " ");
        builder.AddContent(33, Item.FirstName?.ToUpper());
        builder.CloseElement();
        builder.AddMarkupContent(34, "\n                             ");
        builder.OpenElement(35, "div");
        builder.AddAttribute(36, "class", "phone");
        builder.AddAttribute(37, CssScope);
        builder.AddContent(38, StringHelper.ToPhoneFormat(Item.PhoneNumber));
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(39, "\n                         ");

        builder.OpenElement(40, "div");
        builder.AddAttribute(41, "class", "action");
        builder.AddAttribute(42, CssScope);
        builder.OpenElement(43, "div");
        builder.AddAttribute(44, "class", "status");
        builder.AddAttribute(45, CssScope);
        builder.AddMarkupContent(46, "\n                                 #");
        builder.AddContent(47, Item.OrderNumber);
        builder.CloseElement();
        builder.AddMarkupContent(48, "\n                             ");
        builder.OpenElement(49, "div");
        builder.AddAttribute(50, "class", "date");
        builder.AddAttribute(51, CssScope);
        // Month-first date with a 12-hour time and an AM/PM marker, formatted with the current
        // culture.
        builder.AddContent(52, Item.CreationTime.ToString("MM/dd/yyyy hh:mm tt"));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(53, "\n                     ");

        builder.OpenElement(54, "div");
        builder.AddAttribute(55, "class", "order-item-total");
        builder.AddAttribute(56, CssScope);
        builder.OpenElement(57, "div");
        builder.AddAttribute(58, CssScope);
        // Counts units, not lines: two lines with quantities 2 and 3 show "5 items".
        builder.AddContent(59, Item.OrderItems.Sum(m => m.Quantity));
        builder.AddMarkupContent(60, " items\n                                  ");
        builder.CloseElement();
        builder.AddMarkupContent(61, "\n                                  ");
        builder.OpenElement(62, "div");
        builder.AddAttribute(63, CssScope);
        builder.AddMarkupContent(64, "\n                                      Total ");
        builder.OpenElement(65, "b");
        builder.AddAttribute(66, "class", "text-primary");
        builder.AddAttribute(67, CssScope);
        // TotalAmount is shown as stored on the order and is not recomputed from the lines here.
        builder.AddContent(68, StringHelper.ToCurrency(Item.TotalAmount, 0));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(69, "\n                 ");

        builder.OpenElement(70, "div");
        builder.AddAttribute(71, "class", "order-item-action");
        builder.AddAttribute(72, CssScope);
        builder.OpenElement(73, "a");
        // Built by plain concatenation, so Id 42 and PassCode "1234" give
        // "/order-history-detail/42/1234", and a null PassCode leaves a trailing slash.
        builder.AddAttribute(74, "href", "/order-history-detail/" + Item.Id.ToString() + "/" + PassCode);
        builder.AddAttribute(75, "class", "btn btn-primary");
        builder.AddAttribute(76, CssScope);
        builder.AddMarkupContent(77, "\n                         Read more\n                     ");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(78, "\n     ");

        builder.OpenElement(79, "div");
        builder.AddAttribute(80, "class", "order-history-item-foot");
        builder.AddAttribute(81, CssScope);
        builder.OpenElement(82, "div");
        builder.AddAttribute(83, "class", "order-item-action");
        builder.AddAttribute(84, CssScope);

        builder.OpenElement(85, "button");
        // InvokeAsync() passes no order, so the handler receives the parameter type's default and
        // has to know from its own binding which order was clicked.
        builder.AddAttribute(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCustomerPrintJob.InvokeAsync()));
        builder.AddAttribute(87, "class", "btn btn-primary");
        builder.AddAttribute(88, CssScope);
        builder.AddMarkupContent(89, "\n                 Receipt Print\n             ");
        builder.CloseElement();
        builder.AddMarkupContent(90, "\n             ");

        builder.OpenElement(91, "button");
        // Works like the receipt button but raises OnKitchenPrintJob.
        builder.AddAttribute(92, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnKitchenPrintJob.InvokeAsync()));
        builder.AddAttribute(93, "class", "btn btn-primary");
        builder.AddAttribute(94, CssScope);
        builder.AddMarkupContent(95, "\n                 Kitchen Print\n             ");
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
