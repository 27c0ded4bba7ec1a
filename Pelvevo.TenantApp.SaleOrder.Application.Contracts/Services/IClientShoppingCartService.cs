/*
 * Contract for a shopping cart. No method takes a cart or user id, so the cart is selected by
 * something other than these parameters. Adding an item and updating its quantity share one input
 * DTO. Every changing call except ClearShoppingCartAsync returns a ShoppingCartDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientShoppingCartService : IApplicationService
{
    Task<ShoppingCartDto> GetAsync();

    Task ClearShoppingCartAsync();

    Task<ShoppingCartDto> AddItemAsync(
        AddUpdateShoppingCartItemDto addUpdateShoppingCartItemDto);

    Task<ShoppingCartDto> UpdateQuantityAsync(
        AddUpdateShoppingCartItemDto addUpdateShoppingCartItemDto);

    Task<ShoppingCartDto> RemoveItemAsync(RemovedShoppingCartItemDto removedShoppingCartItemDto);

    Task<ShoppingCartDto> ReplaceFromGuestShoppingCartAsync(
        GuestShoppingCartDto guestShoppingCartDto);
}
