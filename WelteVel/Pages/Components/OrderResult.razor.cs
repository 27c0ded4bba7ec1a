/*
 * Builds the order confirmation view: a thank-you heading, the OrderInfo breakdown for the given
 * Order, and a "Continue Shopping" button that goes back to the site root. Order is passed
 * straight through, so a null or not-yet-loaded order shows only the heading and the button.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;

namespace WelteVel.Pages.Components
{
    public class OrderResult : ComponentBase
    {
        [Parameter] public OrderDto? Order { get; set; }
        [Parameter] public Pelvevo.TenantApp.SaleOrder.Enums.PaymentMethodEnum PaymentMethod { get; set; }

        [Inject] private NavigationManager NavigationManager { get; set; } = default!;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "head-menu");
            __builder.AddAttribute(2, "b-xl7x8qjgqd");
            __builder.OpenComponent<WelteVel.Shared.Heading>(3);
            __builder.AddComponentParameter(4, "Title", "Thank you for your order!");
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(5, "\n");
            __builder.OpenComponent<WelteVel.Pages.Components.OrderInfo>(6);
            __builder.AddComponentParameter(7, "Order", Order);
            __builder.CloseComponent();
            __builder.AddMarkupContent(8, "\n");
            __builder.OpenElement(9, "div");
            __builder.AddAttribute(10, "class", "view-menu-container text-center");
            __builder.AddAttribute(11, "b-xl7x8qjgqd");
            __builder.OpenComponent<WelteVel.Shared.ActionButton>(12);
            __builder.AddComponentParameter(13, "Class", "btn-lg btn-primary");
            // Navigates within the app to "/" without a full page reload. Because replace is
            // false, a new history entry is added and the browser's back button returns here.
            __builder.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create(this, () => NavigationManager.NavigateTo("/", forceLoad: false, replace: false)));
            __builder.AddComponentParameter(15, "Text", "Continue Shopping");
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
