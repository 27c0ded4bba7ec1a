/*
 * Contract for managing products keyed by int. One SearchProductRequestDto type feeds both the
 * paged SearchAsync and the unpaged SearchListAsync. Create and update share
 * CreatedUpdateProductDto, and CreateAsync returns the int key.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductService : IApplicationService
{
    Task<PagedResult<ProductDto>> SearchAsync(
        SearchProductRequestDto searchProductRequest);

    Task<IEnumerable<ProductDto>> SearchListAsync(
        SearchProductRequestDto searchProductRequest);

    Task<ProductDto> GetAsync(int id);

    Task RemoveAsync(int id);

    /// <summary>
    /// Looks a product up by a slug string instead of its int id.
    /// </summary>
    Task<ProductDto> GetBySlugAsync(string slug);

    Task UpdateSortAsync(
        IEnumerable<UpdatedSortEntityModel<int>> updatedSortEntityModels);

    Task UpdateAsync(CreatedUpdateProductDto createdUpdateProductDto);

    Task<int> CreateAsync(CreatedUpdateProductDto createdUpdateProductDto);
    
    Task<IEnumerable<ProductDto>> GetAllVariationsAsync(int id);

    /// <summary>
    /// Takes the product id and a string-to-string field map, the same shape as UpdateProperties on
    /// the product category contract.
    /// </summary>
    Task UpdateProperties(int id, Dictionary<string, string> fields);
}
