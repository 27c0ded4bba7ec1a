/*
 * Contract for staff management keyed by int. Besides paged search with SearchStaffRequestModel
 * and an unfiltered list, it creates, updates and fetches staff. It changes a staff member's
 * password by id with UpdatePasswordStaffDto, and lists roles as AppRoleDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Identity.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IStaffService : IApplicationService
{
    Task<PagedResult<StaffDto>> SearchAsync(SearchStaffRequestModel searchStaffRequestModel);
    
    Task<IEnumerable<StaffDto>> GetListAsync();

    Task<int> CreateAsync(CreateStaffDto createStaffDto);

    Task UpdateAsync(UpdatedStaffDto updatedStaffDto);

    Task<StaffDto> GetAsync(int id);

    Task UpdatePasswordAsync(int staffId, UpdatePasswordStaffDto updatePasswordStaff);

    Task<IEnumerable<AppRoleDto>> GetStaffRoles();
}
