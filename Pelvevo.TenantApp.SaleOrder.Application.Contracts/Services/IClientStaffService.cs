/*
 * Contract with a single parameterless call that returns the StaffDto for the current staff
 * member.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientStaffService : IApplicationService
{
    Task<StaffDto> GetCurrentStaffAsync();
}
