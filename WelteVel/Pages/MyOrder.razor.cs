/*
 * Renders the cart page: a header titled with the total item quantity, one editable row per cart
 * item, and a checkout button that shows the cart total. Each change a row reports is written to
 * the item object in place and then passed to ShoppingCartStateAction.UpdateItem, while removal
 * goes straight to RemoveItem. An empty cart shows the empty-cart component and no checkout
 * section. The back arrow leads to /menu and the checkout button to /checkout.
 */
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MelbeLor.Shared.Helpers;
using WelteVel.Services;
using WelteVel.Shared;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using GposPrintControlCode;

namespace WelteVel.Pages;

[Route("/my-order")]
public class MyOrder : ComponentBase
{
	[Inject]
	private NavigationManager NavigationManager { get; set; } = null!;

	[Inject]
	private ShoppingCartStateAction ShoppingCartStateAction { get; set; } = null!;

	[Inject]
	private ShoppingCartState ShoppingCartState { get; set; } = null!;

	protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
	{
		__builder.OpenElement(0, "div");
		__builder.AddAttribute(1, "id", "my-order-page");
		__builder.AddAttribute(2, "class", "d-flex flex-column gap-4");
		__builder.AddAttribute(3, "b-uw2p7s7uug");
		__builder.OpenComponent<global::WelteVel.Shared.Heading>(4);
		__builder.AddComponentParameter(5, "ShowBackArrow", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
		__builder.AddComponentParameter(6, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() => {
            NavigationManager.NavigateTo("/menu");
		}))));
		// The title is recomputed on every render, so it follows quantity changes once the
		// component re-renders.
		__builder.AddComponentParameter(7, "Title", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>($"My Order ({ShoppingCartState.ShoppingCart.GetTotalQuantity()})"));
		__builder.CloseComponent();
		__builder.AddMarkupContent(8, "\n    ");
		__builder.OpenElement(9, "div");
		__builder.AddAttribute(10, "class", "page-content");
		__builder.AddAttribute(11, "b-uw2p7s7uug");
		if (ShoppingCartState.ShoppingCart.Items.Any())
		{
			__builder.OpenElement(12, "div");
			__builder.AddAttribute(13, "class", "order-items-container");
			__builder.AddAttribute(14, "b-uw2p7s7uug");
			// A foreach variable is new on each pass, so every lambda below captures only its own
			// row's item.
			foreach (ShoppingCartItemModel item in ShoppingCartState.ShoppingCart.Items)
			{
				__builder.OpenComponent<global::WelteVel.Shared.ShoppingCartItem>(15);
				__builder.AddComponentParameter(16, "ShowAction", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
				__builder.AddComponentParameter(17, "Item", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<ShoppingCartItemModel>(item));
				// A value the row reports directly is stored as it is, with no lower bound, unlike
				// the minus button path.
				__builder.AddComponentParameter(18, "OnChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<int>>(EventCallback.Factory.Create<int>(this, async (int value) =>
				{
					item.Quantity = value;
					await ShoppingCartStateAction.UpdateItem(item);
				})));
				// Removal is handed straight to the state action with the item the row supplies.
				__builder.AddComponentParameter(19, "OnRemove", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<ShoppingCartItemModel>>(EventCallback.Factory.Create<ShoppingCartItemModel>(this, ShoppingCartStateAction.RemoveItem)));
				__builder.AddComponentParameter(20, "OnDecreaseQuantity", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback>(EventCallback.Factory.Create(this, () =>
				{
					HandleDecrementQuantity(item);
				})));
				__builder.AddComponentParameter(21, "OnIncreaseQuantity", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback>(EventCallback.Factory.Create(this, () =>
				{
					HandleIncrementQuantity(item);
				})));
				__builder.CloseComponent();
			}
			__builder.CloseElement();
		}
		else
		{
			__builder.OpenComponent<global::WelteVel.Shared.CartEmpty>(22);
			__builder.CloseComponent();
		}
		__builder.CloseElement();
		// The cart is checked a second time because the checkout block sits outside the
		// page-content container closed just above.
		if (ShoppingCartState.ShoppingCart.Items.Any())
		{
			__builder.OpenElement(23, "div");
			__builder.AddAttribute(24, "class", "order-checkout");
			__builder.AddAttribute(25, "b-uw2p7s7uug");
			__builder.OpenComponent<global::WelteVel.Shared.ActionButton>(26);
			__builder.AddComponentParameter(27, "Class", (object)"btn-lg btn-primary");
			// The total is formatted with ToCurrency on each render.
			__builder.AddComponentParameter(28, "AdditionalText", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(ShoppingCartState.ShoppingCart.GetTotal().ToCurrency()));
			__builder.AddComponentParameter(29, "Text", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Checkout"));
			__builder.AddComponentParameter(30, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback>(EventCallback.Factory.Create(this, () =>
			{
				NavigationManager.NavigateTo("/checkout");
			})));
			__builder.CloseComponent();
			__builder.CloseElement();
		}
		__builder.CloseElement();
	}

	/// <summary>
	/// The minus button never takes a quantity below 1: at 1 this returns with no update, so taking
	/// an item out needs OnRemove. From 3 the quantity becomes 2 and the item is sent to
	/// UpdateItem.
	/// </summary>
	private void HandleDecrementQuantity(ShoppingCartItemModel item)
	{
		if (item.Quantity <= 1)
		{
			return;
		}

		item.Quantity--;
		// InvokeAsync queues the update on the component's dispatcher; its task is not awaited, so
		// this method returns before the update finishes.
		InvokeAsync(async () =>
		{
			await ShoppingCartStateAction.UpdateItem(item);
		});
	}

	/// <summary>
	/// No upper bound is checked; a quantity of 4 becomes 5 and is sent to UpdateItem the same way.
	/// </summary>
	private void HandleIncrementQuantity(ShoppingCartItemModel item)
	{
		item.Quantity++;
		InvokeAsync(async () =>
		{
			await ShoppingCartStateAction.UpdateItem(item);
		});
	}
}
