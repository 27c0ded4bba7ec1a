/*
 * Contract for restaurant menus keyed by int. One RestaurantMenuDto type serves both create and
 * update, and CreateAsync returns an int key that Get accepts.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IRestaurantMenuService : IApplicationService
{
    Task<IEnumerable<RestaurantMenuDto>> GetListAsync();

    Task<int> CreateAsync(RestaurantMenuDto restaurantMenuDto);

    Task UpdateAsync(RestaurantMenuDto restaurantMenuDto);

    Task<RestaurantMenuDto> Get(int id);
}
