/*
 * Contract for order handling, with orders keyed by Guid. Beyond paged search and single lookup,
 * CancelAsync, PreparingOrder and CancelAndRefundOrderAsync each take the order Guid.
 * PreparingOrder also takes a PreparingOrderRequestDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IOrderService : IApplicationService
{
    Task<PagedResult<OrderDto>> SearchAsync(SearchOrderRequestDto searchOrderRequestDto);

    Task<OrderDto> GetAsync(Guid id);

    Task CancelAsync(Guid orderId);
    Task PreparingOrder(Guid id, PreparingOrderRequestDto preparingOrderRequestDto);

    Task CancelAndRefundOrderAsync(Guid id);
}
