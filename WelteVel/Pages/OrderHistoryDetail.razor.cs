using Microsoft.AspNetCore.Components;
using WelteVel.Helpers;
using WelteVel.Services;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder;
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace WelteVel.Pages
{
    [Route("/order-history-detail/{id}/{passcode}")]
    public partial class OrderHistoryDetail
    {
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;
        [Inject] private NotificationModalService NotificationModalService { get; set; } = null!;
        [Inject] private ISaleOrderApi SaleOrderApi { get; set; } = null!;
        [Inject] private GlobalState GlobalState { get; set; } = null!;
        [Parameter] public string Id { get; set; } = null!;
        [Parameter] public string? Passcode { get; set; }
        private OrderDto _order = new();
        private OrderPickupSettingModel _orderPickupSetting = new();

        /// <summary>
        /// Without a passcode, _order stays the empty default. A malformed Id makes Guid.Parse
        /// throw inside the try, so it surfaces as an error message.
        /// </summary>
        private async Task HandleGetOrder()
        {
            if (string.IsNullOrEmpty(Passcode))
            {
                return;
            }

            try
            {
                _order = await SaleOrderApi.GetOrder(Passcode, Guid.Parse(Id));
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }
        }

        private async Task HandleGetPickupSetting()
        {
            _loading = true;

            try
            {
                _orderPickupSetting = await SaleOrderApi.GetOnlineOrderSettings(GlobalState.CurrentBranch.Id);
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }

            _loading = false;
        }

        /// <summary>
        /// One flag is shared by the settings fetch and both print jobs, so whichever finishes
        /// first clears it.
        /// </summary>
        private bool _loading = false;

        private async Task KitchenPrintJob()
        {
            _loading = true;
            try
            {
                // This prints whatever _order holds, which is the empty default if loading failed.
                await Task.WhenAll(await PrintHelper.GetListTaskKitchenPrinter(_order, _orderPickupSetting.PrinterSetting));
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }
            _loading = false;
        }

        private async Task CustomerPrintJob()
        {
            _loading = true;
            try
            {
                await Task.WhenAll(await PrintHelper.GetListTaskCustomerPrinter(_order, _orderPickupSetting.PrinterSetting));
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }
            _loading = false;
        }

        protected override async Task OnInitializedAsync()
        {
            // The order loads first and the settings second. A failure in one is shown and does
            // not stop the other.
            await HandleGetOrder();
            await HandleGetPickupSetting();
            await base.OnInitializedAsync();
        }
    }
}
