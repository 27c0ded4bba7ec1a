/*
 * Contract for product attribute groups keyed by int. One ProductAttributeGroupDto type serves
 * list, create, update and get. CreateAsync returns an int key, and removal goes through
 * RemovedEntityModel<int>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductAttributeGroupService : IApplicationService
{
    Task<IEnumerable<ProductAttributeGroupDto>> GetListAsync();

    Task<int> CreateAsync(
        ProductAttributeGroupDto createProductAttributeGroupDto);

    Task UpdateAsync(
        ProductAttributeGroupDto updatedProductAttributeGroupDto);

    Task RemoveAsync(RemovedEntityModel<int> removedProductAttributeGroupDto);

    Task<ProductAttributeGroupDto> GetAsync(int id);
}
