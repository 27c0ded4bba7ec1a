/*
 * Contract for product attributes keyed by int. ProductAttributeDto serves both create and update,
 * and removal takes RemovedEntityModel<int>. GetAsync is overloaded to accept the id either as an
 * int or as a string.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductAttributeService : IApplicationService
{
    Task<IEnumerable<ProductAttributeDto>> GetListAsync();

    Task<int> CreateAsync(
        ProductAttributeDto createProductAttributeDto);

    Task UpdateAsync(
        ProductAttributeDto updatedProductAttributeDto);

    Task RemoveAsync(RemovedEntityModel<int> removedProductAttributeDto);

    Task<ProductAttributeDto> GetAsync(int id);

    Task<ProductAttributeDto> GetAsync(string id);
}
