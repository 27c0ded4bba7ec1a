/*
 * Contract for menu settings keyed by int. CreateAsync returns an int of the same type accepted by
 * GetAsync and RemoveAsync(int). Removal has two overloads: one takes a single id, the other takes
 * RemovedEntityModel<int>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IMenuSettingService : IApplicationService
{
    Task<PagedResult<MenuSettingDto>> SearchAsync(
        SearchMenuSettingRequestDto searchMenuSettingRequestDto);

    Task<int> CreateAsync(CreateMenuSettingDto createMenuSettingDto);

    Task UpdateAsync(UpdatedMenuSettingDto updatedMenuSettingDto);

    Task RemoveAsync(RemovedEntityModel<int> removedMenuSettingDto);

    Task RemoveAsync(int id);

    Task<MenuSettingDto> GetAsync(int id);
}
