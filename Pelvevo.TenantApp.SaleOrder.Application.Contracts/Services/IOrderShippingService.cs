/*
 * Contract for order shipping: create a packing list from a DTO, or update a shipping record's
 * received state by its Guid.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IOrderShippingService : IApplicationService
{
    Task CreatePackingListAsync(CreatedOrderPackingListDto createdOrderPackingListDto);

    Task UpdateReceivedAsync(Guid orderShippingId);
}
