/*
 * Contract with a single call that creates a local admin staff member from
 * CreatedLocalAdminStaffDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ILocalAdminStaffService : IApplicationService
{
    Task CreateAdminStaff(CreatedLocalAdminStaffDto createdLocalAdminStaffDto);
}
