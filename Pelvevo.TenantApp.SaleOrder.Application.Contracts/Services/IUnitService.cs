/*
 * Contract for units keyed by int. UnitDto is used for create, update and reads, CreateAsync
 * returns an int, and removal goes through RemovedEntityModel<int>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IUnitService : IApplicationService
{
    Task<IEnumerable<UnitDto>> GetListAsync();

    Task<int> CreateAsync(UnitDto unitDto);

    Task UpdateAsync(UnitDto unitDto);

    Task RemoveAsync(RemovedEntityModel<int> removedEntityDto);

    Task<UnitDto> GetAsync(int id);
}
