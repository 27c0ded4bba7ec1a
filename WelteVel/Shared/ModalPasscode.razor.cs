/*
 * Asks for a kiosk passcode in a bottom drawer, checks it with the sale-order API and reports the
 * outcome to the parent. The typed value lives in _passcode, which the input's change binding
 * fills; the OK button runs HandleValidPasscode, which reads that field, and Cancel only raises
 * OnClosed. While the check runs, _loading drives the LoadingText rendered above the drawer. On
 * success the passcode is stored in global state before OnSuccess fires, so the parent's handler
 * can already read it there.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using WelteVel.Helpers;
using WelteVel.Services;
using WelteVel.Shared.Drawer;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;

namespace WelteVel.Shared;

public class ModalPasscode : ComponentBase
{
    /// <summary>
    /// Attribute name put on every element below so that the styles scoped to this component match
    /// them.
    /// </summary>
    private const string CssScope = "b-nvfiv9e7t1";

    [Parameter] public string Title { get; set; } = default!;
    /// <summary>
    /// The parent owns visibility: the drawer gets Visible on each render, and neither button
    /// changes it here.
    /// </summary>
    [Parameter] public bool Visible { get; set; } = default!;
    [Parameter] public EventCallback OnClosed { get; set; } = default!;
    [Parameter] public EventCallback<string> OnSuccess { get; set; } = default!;

    [Inject] private GlobalStateAction GlobalStateAction { get; set; } = default!;
    [Inject] private NotificationModalService NotificationModalService { get; set; } = default!;

    [Inject]
    private ISaleOrderApi SaleOrderApi { get; set; } = default!;

    private string _passcode = string.Empty;
    private bool _loading = false;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Rendered outside the drawer and given _loading on each render, so it appears while
        // HandleValidPasscode awaits the API call.
        builder.OpenComponent<LoadingText>(0);
        builder.AddComponentParameter(1, "Loading", _loading);
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(3, "\n    Please wait check passcode\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\n");

        builder.OpenComponent<Drawer.Drawer>(5);
        builder.AddComponentParameter(6, "Class", "modal-passcode");
        builder.AddComponentParameter(7, "Visible", Visible);
        builder.AddComponentParameter(8, "Closeable", false);
        builder.AddComponentParameter(9, "Title", Title);
        builder.AddComponentParameter(10, "Placement", "offcanvas-bottom");
        builder.AddComponentParameter(11, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(12, "div");
            content.AddAttribute(13, "class", "d-flex flex-column gap-2 mb-3");
            content.AddAttribute(14, CssScope);
            content.OpenElement(15, "input");
            content.AddAttribute(16, "required");
            content.AddAttribute(17, "type", "password");
            content.AddAttribute(18, "class", "form-control form-control-lg");
            content.AddAttribute(19, "placeholder", "Please enter pass code");
            content.AddAttribute(20, "aria-label", "First Name");
            // Two-way binding on the change event: _passcode is updated when the browser reports a
            // committed change, not on each keystroke, and SetUpdatesAttributeName tells the
            // renderer that this handler updates value so the rendered value stays in step.
            content.AddAttribute(21, "value", BindConverter.FormatValue(_passcode));
            content.AddAttribute(22, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => _passcode = value, _passcode));
            content.SetUpdatesAttributeName("value");
            content.AddAttribute(23, CssScope);
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(24, "\n        ");

            content.OpenElement(25, "div");
            content.AddAttribute(26, "class", "d-flex gap-2 justify-content-md-end");
            content.AddAttribute(27, CssScope);

            content.OpenElement(28, "button");
            // Cancel only raises OnClosed; it does not clear _passcode or hide the drawer itself.
            content.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClosed.InvokeAsync()));
            content.AddAttribute(30, "class", "btn btn-lg btn-secondary");
            content.AddAttribute(31, "type", "button");
            content.AddAttribute(32, CssScope);
            content.AddMarkupContent(33, "\n                Cancel\n            ");
            content.CloseElement();
            content.AddMarkupContent(34, "\n            ");

            content.OpenElement(35, "button");
            // With this component as receiver, the handler's task makes the component re-render
            // when it first yields and again when it finishes.
            content.AddAttribute(36, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleValidPasscode));
            content.AddAttribute(37, "class", "btn btn-lg btn-primary");
            content.AddAttribute(38, "type", "button");
            content.AddAttribute(39, CssScope);
            content.AddMarkupContent(40, "\n                OK\n            ");
            content.CloseElement();

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    private async Task HandleValidPasscode()
    {
        // Empty input, whether never typed or cleared, is rejected here without calling the API or
        // showing the loading text.
        if (string.IsNullOrEmpty(_passcode))
        {
            NotificationModalService.ShowError($"Please enter passcode");
            return;
        }

        // Set before the first await, so the automatic re-render after the handler yields shows
        // the loading text during the check.
        _loading = true;
        try
        {
            // The call's result is not used: the check passes when the call returns, and any
            // exception, such as a rejected passcode, skips the next two lines.
            await SaleOrderApi.CheckKioskPasscode(_passcode);
            // Stored globally before the parent is notified, so code run from OnSuccess already
            // sees the accepted passcode.
            GlobalStateAction.SetPassCode(_passcode);
            await OnSuccess.InvokeAsync(_passcode);
        }
        catch (Exception ex)
        {
            // Exceptions from the API call and from the parent's OnSuccess handler both end up
            // here and are shown as an error message.
            NotificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }

        // Reset on both paths because the catch swallows the exception; StateHasChanged then
        // re-renders to hide the loading text.
        _loading = false;

        StateHasChanged();
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
    }
}
