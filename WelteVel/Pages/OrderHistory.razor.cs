/*
 * Code-behind for the order history page. On initialization it loads the current branch's
 * online-order pickup settings, whose printer settings feed the customer and kitchen print jobs.
 * Orders are fetched 20 per page with the stored pass code and appended to one accumulated result,
 * with _page holding the next page to request. _loading is raised around print jobs and the
 * settings fetch, and errors go to the notification modal.
 */
using Microsoft.AspNetCore.Components;
using MelbeLor.Shared.Models;
using WelteVel.Helpers;
using WelteVel.Services;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder;
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace WelteVel.Pages
{
    [Route("/order-history")]
    public partial class OrderHistory
    {
        [Inject] private NotificationModalService NotificationModalService { get; set; } = null!;
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;
        [Inject] private ISaleOrderApi SaleOrderApi { get; set; } = null!;
        [Inject] private GlobalState GlobalState { get; set; } = null!;

        private bool _loading = false;
        private PagedResult<OrderDto> _orderPageResult = new();
        /// <summary>
        /// If the settings fetch throws, the catch leaves this default instance in place.
        /// </summary>
        private OrderPickupSettingModel _orderPickupSetting = new();

        private int _page = 1;

        private async Task CustomerPrintJob(OrderDto order)
        {
            _loading = true;
            try
            {
                // The helper is awaited first to get the print tasks, then WhenAll runs them
                // together and rethrows a failure into the catch.
                await Task.WhenAll(await PrintHelper.GetListTaskCustomerPrinter(order, _orderPickupSetting.PrinterSetting));
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }
            _loading = false;
        }

        private async Task KitchenPrintJob(OrderDto order)
        {
            _loading = true;
            try
            {
                await Task.WhenAll(await PrintHelper.GetListTaskKitchenPrinter(order, _orderPickupSetting.PrinterSetting));
            }
            catch (Exception e)
            {
                NotificationModalService.ShowError(e.Message);
            }
            _loading = false;
        }

        private async Task HandleSearchOrder()
        {
            // && binds tighter than ||, so this stops when there is no pass code, or when past the
            // last known page; for example, TotalPageCount 3 and _page 4 returns, while
            // TotalPageCount 0 before any load allows the fetch.
            if (string.IsNullOrEmpty(GlobalState.PassCode) ||
                _page > _orderPageResult.TotalPageCount &&
                _orderPageResult.TotalPageCount > 0)
            {
                return;
            }

            var results = await SaleOrderApi.SearchOrder(GlobalState.PassCode, new SearchOrderRequestDto
            {
                Page = _page,
                PageSize = 20,
                BranchId = GlobalState?.CurrentBranch.Id
            });

            // Concat captures the old list before the swap, so the list built below holds earlier
            // pages followed by the new one.
            var combinedResults = _orderPageResult.Results.Concat(results.Results);

            _orderPageResult = results;

            _orderPageResult.Results = combinedResults.ToList();

            // With TotalPageCount 3 and _page 3, this moves to 4, and the guard then blocks
            // further calls.
            if (_page <= _orderPageResult.TotalPageCount)
            {
                _page++;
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

        protected override async Task OnInitializedAsync()
        {
            await HandleGetPickupSetting();
            await base.OnInitializedAsync();
        }

        public void Dispose()
        {
        }
    }
}
