/*
 * Contract for theme settings keyed by Guid, with ThemeSettingDto shared by create and update.
 * Lookup works either by Guid or by a string key. Removal exists both as Remove(Guid) and as
 * RemoveAsync with RemovedEntityModel<Guid>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IThemeSettingService : IApplicationService
{
    Task<PagedResult<ThemeSettingDto>> SearchAsync(
        SearchThemeSettingRequestDto searchThemeSettingRequestDto);

    Task<Guid> CreateAsync(ThemeSettingDto themeSettingDto);

    Task UpdateAsync(ThemeSettingDto themeSettingDto);

    Task RemoveAsync(RemovedEntityModel<Guid> removedEntityDto);

    Task<ThemeSettingDto> GetAsync(Guid id);

    Task<ThemeSettingDto> GetAsync(string key);

    Task<IEnumerable<ThemeSettingDto>> GetListAsync();

    Task Remove(Guid id);
}
