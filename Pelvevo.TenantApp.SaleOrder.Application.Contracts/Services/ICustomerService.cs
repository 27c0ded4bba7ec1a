/*
 * Contract for customer lookup: a paged search driven by SearchCustomerRequestDto, or a single
 * CustomerDto by integer id.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ICustomerService : IApplicationService
{
    Task<PagedResult<CustomerDto>> SearchAsync(
        SearchCustomerRequestDto searchCustomerRequestDto);

    Task<CustomerDto> GetAsync(int id);
}
