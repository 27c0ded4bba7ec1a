/*
 * Contract that looks up a single restaurant menu by a name string.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientRestaurantMenuService : IApplicationService
{
    Task<RestaurantMenuDto> GetByName(string name);
}
