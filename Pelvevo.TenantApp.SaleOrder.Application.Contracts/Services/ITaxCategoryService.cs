/*
 * Contract for tax categories keyed by Guid rather than int. List, update and create each use
 * their own model type. CreateAsync returns a Guid, and removal uses RemovedEntityModel<Guid>.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ITaxCategoryService : IApplicationService
{
    Task<IEnumerable<TaxCategoryModel>> GetListAsync();

    Task UpdateAsync(UpdatedTaxCategoryModel updatedTaxCategoryModel);

    Task<Guid> CreateAsync(CreatedTaxCategoryModel createdTaxCategory);

    Task RemoveAsync(RemovedEntityModel<Guid> removedEntityModel);
}
