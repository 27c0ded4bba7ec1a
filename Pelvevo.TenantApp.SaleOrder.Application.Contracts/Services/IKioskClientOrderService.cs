/*
 * Contract for kiosk order reads and receipt printing, with orders keyed by Guid. Search and
 * single-order lookup each take a passcode string as well as the request. PrintCustomerReceipt
 * takes only the order Guid.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IKioskClientOrderService : IApplicationService
{
    Task<PagedResult<OrderDto>> SearchAsync(string passcode,
        SearchOrderRequestDto searchOrderRequestDto);

    Task<OrderDto> GetOrderAsync(string passcode, Guid id);

    Task PrintCustomerReceipt(Guid orderId);
}
