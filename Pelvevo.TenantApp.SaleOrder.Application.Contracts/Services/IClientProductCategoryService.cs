/*
 * Contract for reading product categories: a list filtered by an integer branch id, or one
 * category by its integer id.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientProductCategoryService : IApplicationService
{
    Task<IEnumerable<ProductCategoryDto>> GetListAsync(int branchId);
    Task<ProductCategoryDto> Get(int id);
}
