/*
 * Contract for theme templates keyed by Guid, readable either by Guid or by a string key. Besides
 * DTO-based create and update, UpdateFromJson takes a key and a raw JSON string. Removal goes
 * through RemovedEntityModel<Guid>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IThemeTemplateService : IApplicationService
{
    Task<PagedResult<ThemeTemplateDto>> SearchAsync(
        SearchThemeTemplateRequestDto searchThemeTemplateRequestDto);

    Task<Guid> CreateAsync(ThemeTemplateDto themeTemplateDto);

    Task UpdateAsync(ThemeTemplateDto themeTemplateDto);

    Task UpdateFromJson(string key, string jsonData);

    Task RemoveAsync(RemovedEntityModel<Guid> removedModel);

    Task<ThemeTemplateDto> GetAsync(Guid id);

    Task<ThemeTemplateDto> GetAsync(string key);

    Task<IEnumerable<ThemeTemplateDto>> GetListAsync();
}
