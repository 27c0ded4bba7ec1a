/*
 * Contract that lists tax categories as TaxCategoryModel items; the call takes no filter
 * parameter.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientTaxCategoryService : IApplicationService
{
    Task<IEnumerable<TaxCategoryModel>> GetListAsync();
}
