/*
 * Code-behind for the menu page, where a customer picks a category, opens a product in a drawer,
 * chooses modifiers and adds the result to the shopping cart. On start it loads the online order
 * settings for the current branch and preselects the first product category. All product
 * interaction goes through the shared `_selectedProductDrawer` model: selecting a product fills
 * it, modifier toggles update it, and adding to the cart reads it and then closes the drawer.
 */
using Microsoft.AspNetCore.Components;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Helpers;
using MelbeLor.Shared.Services;
using MelbeLor.Shared.Helpers;
using WelteVel.Helpers;
using WelteVel.Models;
using WelteVel.Pages.Components.HomePage;
using WelteVel.Services;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;

namespace WelteVel.Pages;

[Route("/menu")]
public partial class Menu : IDisposable
{
    #region Inject

    [Inject] private GlobalState GlobalState { get; set; }
    [Inject] private ISaleOrderApi SaleOrderApi { get; set; }
    [Inject] private ProductState ProductState { get; set; }
    [Inject] private NotificationModalService NotificationModalService { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }
    [Inject] private ShoppingCartState ShoppingCartState { get; set; }
    [Inject] private ShoppingCartStateAction ShoppingCartStateAction { get; set; }

    #endregion

    #region Params

    [Parameter] public string Tenant { get; set; }
    [Parameter] public string BranchId { get; set; }

    #endregion

    #region Fields

    /// <summary>
    /// Holds the product, its variations, modifier groups, selected modifiers, quantity and the
    /// drawer's visible and loading flags.
    /// </summary>
    private WelteVel.Models.ShoppingCartItemSelected? _selectedProductDrawer = new WelteVel.Models.ShoppingCartItemSelected();
    private ProductCategoryDto _productCategorySelected = new();
    /// <summary>
    /// Assigned in OnInitializedAsync; HandleSelectProduct reads IsActive to decide whether
    /// products can be opened.
    /// </summary>
    private OrderPickupSettingModel _orderPickupSetting;

    #endregion

    #region Handler

    private void HandleChangeCategorySelected(ProductCategoryDto cate)
    {
        _productCategorySelected = cate;
        // Switching category replaces the drawer model, so any half-built selection is discarded.
        _selectedProductDrawer = new WelteVel.Models.ShoppingCartItemSelected();
    }

    private async Task HandleStartOver()
    {
        // The cart is cleared before navigating to the root page.
        await ShoppingCartStateAction.ClearCart();
        NavigationManager.NavigateTo("/", false, false);
    }

    private async Task HandleAddToCart()
    {
        // Loading is reset on every exit path: a validation failure, success or an exception.
        _selectedProductDrawer.Loading = true;
        
        try
        {
            if (!ValidRequiredModifierGroup())
            {
                _selectedProductDrawer.Loading = false;
                return;
            }
            
            // The tax rate comes from the product's main category: its TaxCategoryId is looked up
            // in the cart's tax categories, and the rate falls back to 0 if either lookup finds
            // nothing.
            var currentCate = ProductState.Categories.FirstOrDefault(m => m.Id == _selectedProductDrawer.SelectedProduct.MainCategoryId);
            var taxCategory = ShoppingCartState.TaxCategories
                .FirstOrDefault(m => m.Id == currentCate?.TaxCategoryId);
            
            // Picks the selected product's first image; otherwise the first image of any product
            // in the drawer list, including variations; otherwise null.
            var firstImages = _selectedProductDrawer.SelectedProduct.Images.Any() 
                ? _selectedProductDrawer.SelectedProduct.Images.First() 
                : _selectedProductDrawer.Products.FirstOrDefault(m => m.Images.Any())?.Images?.FirstOrDefault();
            
            await ShoppingCartStateAction.AddItem(new ShoppingCartItemModel()
            {
                ProductAvatar = firstImages,
                ProductId = _selectedProductDrawer.SelectedProduct.Id,
                Price = _selectedProductDrawer.SelectedProduct.SellingPrice,
                Quantity = _selectedProductDrawer.Quantity,
                Image = firstImages,
                Name = _selectedProductDrawer.SelectedProduct.FullName,
                TaxRate = taxCategory?.Value ?? 0,

                Modifiers = _selectedProductDrawer.SelectedModifiers.Select(m => new ShoppingCartItemModel()
                {
                    ProductId = m.Id,
                    Price = m.SellingPrice,
                    Quantity = 1,
                    Image = m.Images.FirstOrDefault(),
                    Name = m.Name,
                    TaxRate = taxCategory?.Value ?? 0
                }).ToList()
            });

            // The drawer closes only after the item has been added.
            _selectedProductDrawer.Visible = false;
            _selectedProductDrawer.Loading = false;
        }
        catch (Exception ex)
        {
            _selectedProductDrawer.Loading = false;
            NotificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }
    }
    
    private bool ValidRequiredModifierGroup()
    {
        var modifierGroups = _selectedProductDrawer.ProductModifierGroups;
        // If no group is required, validation passes without a per-group check.
        if (!modifierGroups.Any(m => m.IsRequired)) return true; 

        foreach (var modifierGroup in modifierGroups)
        {
            // A required group passes when at least one of its modifiers has an Id among the
            // selected modifiers; the first group that fails shows its name in the error and stops
            // the check.
            if (modifierGroup.IsRequired && !modifierGroup.Modifiers.Any(m => _selectedProductDrawer.SelectedModifiers.Any(mod => mod.Id == m.Id)))
            {
                NotificationModalService.ShowError("Please select modifier in " + modifierGroup.Name);
                return false;
            }
        }
        return true;
    }

    private async Task HandleSelectProduct(ProductDto clientProductDto)
    {
        var category = ProductState.Categories.FirstOrDefault(m => m.Id == clientProductDto.MainCategoryId);
        
        // Products stay closed while online ordering is inactive or when the product or its
        // category is sold out or coming soon.
        if (!_orderPickupSetting.IsActive || category.SoldOut || category.ComingSoon || clientProductDto.SoldOut || clientProductDto.ComingSoon)
        {
            return;
        }

        await _selectedProductDrawer.ResetFields();

        // The clicked product comes first, followed by every product in its category whose
        // MainVariationProductId points to it.
        _selectedProductDrawer.Products.Add(clientProductDto);
        _selectedProductDrawer.Products.AddRange(category.Products.Where(m=> m.MainVariationProductId == clientProductDto.Id));

        var categoryModifierGroups = ProductState.ModifierGroups
            .Where(m => m.Modifiers.Count != 0 && category.ProductCategoryModifierGroups.Any(cm => cm.ModifierGroup.Id == m.Id));

        _selectedProductDrawer.CategoryModifierGroups.AddRange(categoryModifierGroups);
        
        await _selectedProductDrawer.SelectProduct(clientProductDto.Id, ProductState.ModifierGroups);
        _selectedProductDrawer.Visible = true;
    }
    
    private async Task HandleSelectMultipleModifier(int modifierGroupId, int modifierId)
    {
        // Builds the full set of selected Ids from every group as strings and toggles the clicked
        // one; for example, with 3 and 5 selected, clicking 5 leaves ["3"] and clicking 7 gives
        // ["3","5","7"].
        var modifierIds = _selectedProductDrawer.SelectedModifiers.Select(m => m.Id.ToString()).ToList();
        
        if (modifierIds.Contains(modifierId.ToString()))
        {
            modifierIds = modifierIds.Where(moId => moId != modifierId.ToString()).ToList();
        }
        else
        {
            modifierIds.Add(modifierId.ToString());
        }

        await _selectedProductDrawer.HandleUpdateModifier(modifierGroupId, modifierIds.ToArray());
    }

    #endregion

    #region LifeCycle

    protected override async Task OnInitializedAsync()
    {
        // Settings are fetched for the branch held in global state.
        _orderPickupSetting = await SaleOrderApi.GetOnlineOrderSettings(GlobalState.CurrentBranch.Id);
        
        // With no categories loaded, the selected category stays the empty instance created in its
        // initializer.
        if (ProductState.Categories.Any())
        {
            _productCategorySelected = ProductState.Categories.First();
        }

        await base.OnInitializedAsync();
    }

    public void Dispose()
    {
    }

    #endregion
}
