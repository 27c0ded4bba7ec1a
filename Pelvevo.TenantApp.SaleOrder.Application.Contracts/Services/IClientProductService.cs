/*
 * Contract for reading products. The same SearchProductRequestDto drives both GetListAsync, an
 * unpaged list, and SearchAsync, a PagedResult page. Variations and single products are looked up
 * by integer id.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientProductService : IApplicationService
{
    Task<IEnumerable<ProductDto>> GetListAsync(SearchProductRequestDto searchProductRequestDto);

    Task<PagedResult<ProductDto>> SearchAsync(SearchProductRequestDto searchProductRequestDto);

    Task<IEnumerable<ProductDto>> GetAllVariationsAsync(int id);

    Task<ProductDto> Get(int id);
}
