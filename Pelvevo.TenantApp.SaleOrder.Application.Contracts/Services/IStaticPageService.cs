/*
 * Contract for static pages keyed by int. It covers paged search, a full list, creation returning
 * an int, update, removal through RemovedEntityModel<int>, and single lookup by id or by slug.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IStaticPageService : IApplicationService
{
    Task<PagedResult<StaticPageDto>> SearchAsync(
        SearchStaticPageRequestDto searchStaticPageRequestDto);

    Task<int> CreateAsync(CreateStaticPageDto createStaticPageDto);

    Task UpdateAsync(UpdatedStaticPageDto updatedStaticPageDto);

    Task RemoveAsync(RemovedEntityModel<int> removedStaticPageDto);

    Task<StaticPageDto> GetAsync(int id);

    Task<IEnumerable<StaticPageDto>> GetListAsync();
    
    /// <summary>
    /// The slug lookup receives its key in a string parameter named url.
    /// </summary>
    Task<StaticPageDto> GetBySlugAsync(string url);
}
