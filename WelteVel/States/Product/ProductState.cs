/*
 * Loads the menu categories and modifier groups from MenuStorageService into a shared
 * ProductState. InitState runs both loads concurrently, and each result replaces the matching list
 * instead of merging into it.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using WelteVel.Services;

namespace WelteVel.States.Product;

public class ProductState
{
    /// <summary>
    /// Both lists start empty, so readers see no items before InitState completes.
    /// </summary>
    public List<ProductCategoryDto> Categories { get; set; } = new();
    public List<ModifierGroupDto> ModifierGroups { get; set; } = new();

    public ProductState()
    {
    }
}

public class ProductStateAction
{
    private readonly MenuStorageService _menuStorageService;
    private readonly ProductState _productState;

    public ProductStateAction(MenuStorageService menuStorageService, ProductState productState)
    {
        _menuStorageService = menuStorageService;
        _productState = productState;
    }

    public async Task InitState()
    {
        // If either load throws, the awaited WhenAll rethrows the exception to the caller.
        await Task.WhenAll(
            HandleGetCategories(),
            HandleGetModifierGroups()
        );
    }

    private async Task HandleGetCategories()
    {
        _productState.Categories = await _menuStorageService.Get();
    }

    private async Task HandleGetModifierGroups()
    {
        _productState.ModifierGroups = await _menuStorageService.GetModifierGroups();
    }
}
