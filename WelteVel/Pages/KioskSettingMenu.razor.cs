/*
 * Renders a kiosk settings screen that only a set pass code unlocks, and runs its actions: a
 * printer test, a link to order history, a reset of global settings and a menu reload. On
 * initialization the branch's online order settings are fetched into _orderPickupSetting, and the
 * printer test later reads its printer list from that object. A shared loading overlay is driven
 * by _loading and _loadingText, which each long-running action sets before its first await and
 * clears when it ends. Two confirmation modals, toggled by _isModal and _isConfirmBackHome, guard
 * the reset and the exit, and both navigate to the root page when confirmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MelbeLor.Shared.Helpers;
using WelteVel.Helpers;
using WelteVel.Services;
using WelteVel.Shared;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.States.Product;
using GposPrintControlCode;
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace WelteVel.Pages;

/// <summary>
/// The route alone does not decide what is shown; everything past the overlay depends on
/// GlobalState.PassCode.
/// </summary>
[Route("/kiosk-setting")]
public class KioskSettingMenu : ComponentBase
{
	/// <summary>
	/// Shows the reset confirmation modal; the Reset Setting item sets it and the modal's close
	/// callback clears it.
	/// </summary>
	private bool _isModal;
	/// <summary>
	/// Shows the exit confirmation modal; the header's back arrow sets it and the modal's close
	/// callback clears it.
	/// </summary>
	private bool _isConfirmBackHome;
	/// <summary>
	/// The printer test and the menu reload share this flag, so each one sets its own _loadingText
	/// before raising it.
	/// </summary>
	private bool _loading;
	private string _loadingText = "Please wait for testing printer";
	/// <summary>
	/// Starts as an empty model so the field is not null before OnInitializedAsync finishes; a
	/// successful fetch replaces it and a failed one leaves it as it is.
	/// </summary>
	private OrderPickupSettingModel _orderPickupSetting = new();

	[Inject]
	private ISaleOrderApi SaleOrderApi { get; set; } = null!;

	[Inject]
	private ProductStateAction ProductStateAction { get; set; } = null!;

	[Inject]
	private MenuStorageService MenuStorageService { get; set; } = null!;

	[Inject]
	private NavigationManager NavigationManager { get; set; } = null!;

	[Inject]
	private NotificationModalService NotificationModalService { get; set; } = null!;

	[Inject]
	private GlobalStateAction GlobalAction { get; set; } = null!;

	[Inject]
	private GlobalState GlobalState { get; set; } = null!;

	protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
	{
		// The overlay is added on every render and shows _loadingText while _loading is true.
		__builder.OpenComponent<global::WelteVel.Shared.LoadingText>(0);
		__builder.AddComponentParameter(1, "Loading", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(_loading));
		__builder.AddAttribute(2, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)delegate(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2)
		{
			__builder2.AddContent(3, _loadingText);
		});
		__builder.CloseComponent();
		__builder.AddMarkupContent(4, "\n");
		__builder.OpenElement(5, "div");
		__builder.AddAttribute(6, "id", "kiosk-setting-page");
		__builder.AddAttribute(7, "b-5jrbxjza2b");
		// Only a non-empty pass code unlocks the menu; with an empty one the page offers just a
		// button back to the root page.
		if (!string.IsNullOrEmpty(GlobalState.PassCode))
		{
			__builder.OpenComponent<global::WelteVel.Shared.Heading>(8);
			__builder.AddComponentParameter(9, "ShowBackArrow", (object)true);
			// The back arrow does not navigate by itself; it opens the exit confirmation, and only
			// that modal's OK clears the pass code.
			__builder.AddComponentParameter(10, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
			{
				_isConfirmBackHome = true;
			}))));
			__builder.AddComponentParameter(11, "Title", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("Kiosk Setting"));
			__builder.CloseComponent();
			__builder.AddMarkupContent(12, "\n        ");
			__builder.OpenElement(13, "div");
			__builder.AddAttribute(14, "class", "menu-items-container");
			__builder.AddAttribute(15, "b-5jrbxjza2b");
			__builder.OpenElement(16, "a");
			// EventCallback handlers re-render the component when they first yield and again when
			// they complete, so the loading flag set before the first await shows up on screen.
			__builder.AddAttribute<MouseEventArgs>(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleTestConnectingPrint));
			__builder.AddAttribute(18, "class", "item-menu");
			__builder.AddAttribute(19, "b-5jrbxjza2b");
			__builder.AddMarkupContent(20, "<div class=\"img-icon\" b-5jrbxjza2b><img src=\"img/test-printer.png\" alt b-5jrbxjza2b></div>\n                Test Printer\n            ");
			__builder.CloseElement();
			__builder.AddMarkupContent(21, "\n            ");
			__builder.AddMarkupContent(22, "<a href=\"/order-history\" class=\"item-menu\" b-5jrbxjza2b><div class=\"img-icon\" b-5jrbxjza2b><img src=\"img/order-history.png\" alt b-5jrbxjza2b></div>\n                Order History\n            </a>\n            ");
			__builder.OpenElement(23, "a");
			// Only opens the confirmation; the reset itself runs in that modal's OnOk.
			__builder.AddAttribute<MouseEventArgs>(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
			{
				_isModal = true;
			}));
			__builder.AddAttribute(25, "class", "item-menu");
			__builder.AddAttribute(26, "b-5jrbxjza2b");
			__builder.AddMarkupContent(27, "<div class=\"img-icon\" b-5jrbxjza2b><img src=\"img/reset-setting.png\" alt b-5jrbxjza2b></div>\n                Reset Setting\n            ");
			__builder.CloseElement();
			__builder.AddMarkupContent(28, "\n            ");
			__builder.OpenElement(29, "a");
			__builder.AddAttribute<MouseEventArgs>(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ReloadProductImages));
			__builder.AddAttribute(31, "class", "item-menu");
			__builder.AddAttribute(32, "b-5jrbxjza2b");
			__builder.AddMarkupContent(33, "<div class=\"img-icon\" b-5jrbxjza2b><img src=\"img/reset-setting.png\" alt b-5jrbxjza2b></div>\n                Reload Menu\n            ");
			__builder.CloseElement();
			__builder.CloseElement();
		}
		else
		{
			__builder.OpenElement(34, "div");
			__builder.AddAttribute(35, "class", "text-center");
			__builder.AddAttribute(36, "b-5jrbxjza2b");
			__builder.OpenComponent<global::WelteVel.Shared.ActionButton>(37);
			__builder.AddComponentParameter(38, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
			{
				NavigationManager.NavigateTo("/");
			}))));
			__builder.AddComponentParameter(39, "Text", (object)"Not Authorize");
			__builder.CloseComponent();
			__builder.CloseElement();
		}
		// Both modals are added whichever branch rendered above, and they appear only through
		// their Visible flags.
		__builder.OpenComponent<global::WelteVel.Shared.Modal.Modal>(40);
		__builder.AddComponentParameter(41, "OnClose", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
		{
			_isModal = false;
		}))));
		__builder.AddComponentParameter(42, "OnOk", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
		{
			GlobalAction.ResetGlobalSetting();
			NavigationManager.NavigateTo("/");
		}))));
		__builder.AddComponentParameter(43, "Title", (object)"Notice");
		__builder.AddComponentParameter(44, "Visible", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(_isModal));
		__builder.AddAttribute(45, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)delegate(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2)
		{
			__builder2.AddMarkupContent(46, "<div class=\"text-center\" b-5jrbxjza2b>Are you sure to reset?</div>");
		});
		__builder.CloseComponent();
		__builder.AddMarkupContent(47, "\n    ");
		__builder.OpenComponent<global::WelteVel.Shared.Modal.Modal>(48);
		__builder.AddComponentParameter(49, "OnClose", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
		{
			_isConfirmBackHome = false;
		}))));
		__builder.AddComponentParameter(50, "OnOk", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new global::System.Action(() =>
		{
			// With the pass code cleared, a later visit to this page renders the Not Authorize
			// branch until a pass code is set again.
			GlobalAction.SetPassCode(string.Empty);
			NavigationManager.NavigateTo("/");
		}))));
		__builder.AddComponentParameter(51, "Title", (object)"Notice");
		__builder.AddComponentParameter(52, "Visible", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck(_isConfirmBackHome));
		__builder.AddAttribute(53, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)delegate(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder2)
		{
			__builder2.AddMarkupContent(54, "<div class=\"text-center\" b-5jrbxjza2b>Are you sure to exit?</div>");
		});
		__builder.CloseComponent();
		__builder.CloseElement();
	}

	/// <summary>
	/// Sends a short test ticket to every configured printer at once and reports the outcome. A
	/// non-empty string returned by PrintHelper.PrintAsync counts as that printer's error, and an
	/// empty or null one counts as success. For example, with two printers where one returns an
	/// error text and the other an empty string, one message is kept and shown as a JSON-serialized
	/// error; if both return empty, the success notice appears.
	/// </summary>
	private async Task HandleTestConnectingPrint()
	{
		try
		{
			_loadingText = "Please wait for testing printer";
			_loading = true;

			var printers = _orderPickupSetting.PrinterSetting.GetAllPrinter();
			// This early return skips the reset at the end of the try block, so the overlay is
			// cleared here.
			if (!printers.Any())
			{
				_loading = false;
				NotificationModalService.ShowError("Please setup printer IP");
				return;
			}

			// The lines are sent in this order, built from PrintCode values and ending with
			// PrintCode.autoCut.
			List<string> textLines = new List<string>(){
    PrintCode.resetPrinter + PrintCode.centerAlign,
    PrintCode.setCharSize1 + "Connected printer successfully",
    $"{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}",
    PrintCode.autoCut + ""
};

			// Task.WhenAll runs all prints concurrently, passing the same value 9100 with each
			// address. If any print task throws, the exception comes out here and the catch below
			// reports that single message instead of per-printer results.
			string[] printToAll = (await Task.WhenAll(printers.Select(ip => PrintHelper.PrintAsync(ip, 9100, textLines)))).Where(m => !string.IsNullOrEmpty(m)).ToArray();
			// Distinct folds identical messages from several printers into one entry.
			if (printToAll.Distinct().Any())
			{
				NotificationModalService.ShowError(JsonSerializerHelper.Serialize((printToAll.Distinct())));
			}
			else
			{
				NotificationModalService.ShowSuccess("Connected printer successfully");
			}

			_loading = false;
		}
		catch (Exception ex)
		{
			// Catches failures from reading the printer list as well as from any print task, and
			// clears the overlay on this path too.
			_loading = false;
			NotificationModalService.ShowError("Cannot connected the printer (" + ex.Message + ")");
		}
	}

	/// <summary>
	/// Awaits MenuStorageService.Fetch before ProductStateAction.InitState, so the product state is
	/// rebuilt only after the fetch has finished.
	/// </summary>
	private async Task ReloadProductImages()
	{
		_loadingText = "Please wait for loading menu";
		_loading = true;

		await MenuStorageService.Fetch();

		await ProductStateAction.InitState();
		_loading = false;
	}

	/// <summary>
	/// Loads the current branch's online order settings. On failure the exception text is shown and
	/// the previous _orderPickupSetting stays in place; in both cases _loading is cleared after the
	/// try.
	/// </summary>
	private async Task HandleGetPickupSetting()
	{
		_loading = true;

		try
		{
			_orderPickupSetting = await SaleOrderApi.GetOnlineOrderSettings(GlobalState.CurrentBranch.Id);
		}
		catch (Exception ex)
		{
			NotificationModalService.ShowError(ex.Message);
		}

		_loading = false;
	}

	/// <summary>
	/// ComponentBase renders once the first await here yields, so the overlay is visible while the
	/// settings fetch runs.
	/// </summary>
	protected override async Task OnInitializedAsync()
	{
		await HandleGetPickupSetting();

		await base.OnInitializedAsync();
	}
}
