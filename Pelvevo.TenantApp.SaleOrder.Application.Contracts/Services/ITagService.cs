/*
 * Contract for tags keyed by int. TagDto is used for create, update and reads, and removal goes
 * through RemovedEntityModel<int>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ITagService : IApplicationService
{
    Task<IEnumerable<TagDto>> GetListAsync();

    Task<int> CreateAsync(
        TagDto createTagDto);

    Task UpdateAsync(
        TagDto updatedTagDto);

    Task RemoveAsync(RemovedEntityModel<int> removedTagDto);

    Task<TagDto> GetAsync(int id);
}
