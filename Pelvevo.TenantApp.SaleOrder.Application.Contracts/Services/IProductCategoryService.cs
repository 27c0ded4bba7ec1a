/*
 * Contract for managing product categories keyed by int. Removal comes in two forms: a list form
 * through RemovedEntityModel<int>, and a single-id form. Sort order is updated in bulk from a
 * sequence of UpdatedSortEntityModel<int> items.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductCategoryService : IApplicationService
{
    Task<int> CreateAsync(CreatedProductCategoryDto createProductCategoryDto);

    Task UpdateAsync(UpdatedProductCategoryDto updatedProductCategoryDto);

    Task RemoveListAsync(RemovedEntityModel<int> removedEntityDto);

    Task RemoveAsync(int id);

    Task UpdateSortAsync(
        IEnumerable<UpdatedSortEntityModel<int>> updatedSortEntityModels);

    Task<ProductCategoryDto> GetAsync(int id);

    /// <summary>
    /// Both parameters are optional: the menu id defaults to null and includedDetails defaults to
    /// true, so a bare call requests details for all menus' categories.
    /// </summary>
    Task<IEnumerable<ProductCategoryDto>> GetListAsync(int? restaurantMenuId = default,
        bool includedDetails = true);

    /// <summary>
    /// Takes the category id and a string-to-string map of field values rather than a typed DTO.
    /// </summary>
    Task UpdateProperties(int id, Dictionary<string, string> fields);
}
