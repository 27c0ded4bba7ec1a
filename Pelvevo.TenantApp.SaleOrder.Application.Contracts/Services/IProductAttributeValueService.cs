/*
 * Contract for product attribute values keyed by int. One ProductAttributeValueDto type is used
 * for create, update and reads. CreateAsync returns an int, and removal goes through
 * RemovedEntityModel<int>.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductAttributeValueService : IApplicationService
{
    Task<IEnumerable<ProductAttributeValueDto>> GetListAsync();

    Task<int> CreateAsync(
        ProductAttributeValueDto createProductAttributeValueDto);

    Task UpdateAsync(
        ProductAttributeValueDto updatedProductAttributeValueDto);

    Task RemoveAsync(RemovedEntityModel<int> removedProductAttributeValueDto);

    Task<ProductAttributeValueDto> GetAsync(int id);
}
