/*
 * Holds the state of one cart item being configured: a product chosen from Products, its modifier
 * groups, the selected modifiers and a quantity. SelectProduct picks the product, rebuilds the
 * groups and applies default selections. HandleUpdateModifier and the quantity methods then adjust
 * that choice, and GetPrice totals it.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;

namespace WelteVel.Models;

public class ShoppingCartItemSelected
{
    public bool Visible { get; set; }
    public bool Loading { get; set; }
    /// <summary>
    /// Stays 0 until ResetFields sets it to 1.
    /// </summary>
    public int Quantity { get; private set; }
    public List<ProductDto> Products { get; private set; } = [];
    public List<ModifierGroupDto> CategoryModifierGroups { get; private set; } = [];
    public List<ProductDto> SelectedModifiers { get; private set; } = [];
    public List<ModifierGroupDto> ProductModifierGroups { get; private set; } = [];
    public ProductDto? SelectedProduct { get; private set; }


    public Task ResetFields()
    {
        SelectedProduct = null;
        Products.Clear();
        SelectedModifiers.Clear();
        ProductModifierGroups.Clear();
        CategoryModifierGroups.Clear();
        Quantity = 1;
        Loading = false;
        return Task.CompletedTask;
    }

    public Task HandleUpdateQuantity(int quantity)
    {
        // Zero or negative values are ignored, leaving the previous quantity.
        if (quantity <= 0) return Task.CompletedTask;
        Quantity = quantity;
        return Task.CompletedTask;
    }

    public Task IncreaseQuantity()
    {
        Quantity += 1;
        return Task.CompletedTask;
    }

    public Task DecreaseQuantity()
    {
        // Quantity never drops below 1 through this method.
        if (Quantity <= 1) return Task.CompletedTask;
        Quantity -= 1;
        return Task.CompletedTask;
    }

    private Task UpdateProductModifierGroups(IEnumerable<ModifierGroupDto> allModifierGroups)
    {
        // Requires SelectedProduct to be set. Category groups come first; a product group follows
        // only if the product references it, it has modifiers and its id isn't already listed.
        ProductModifierGroups.Clear();
        ProductModifierGroups.AddRange(CategoryModifierGroups);

        foreach (var modifierGroup in allModifierGroups.Where(m =>
                     SelectedProduct.ProductModifierGroups.Any(pm => pm.ModifierGroup.Id == m.Id)))
        {
            if (modifierGroup.Modifiers.Any() &&
                ProductModifierGroups.All(m => m.Id != modifierGroup.Id))
            {
                ProductModifierGroups.Add(modifierGroup);
            }
        }

        return Task.CompletedTask;
    }

    public async Task SelectProduct(int productId, IEnumerable<ModifierGroupDto> allModifierGroups)
    {
        SelectedProduct = Products.FirstOrDefault(m => m.Id == productId);

        await UpdateProductModifierGroups(allModifierGroups);

        SelectedModifiers.Clear();
        foreach (var modifierGroup in ProductModifierGroups)
        {
            // Single-select groups get one default, the preselected modifier or else the first;
            // other groups get every preselected modifier.
            if (modifierGroup.SelectType == SelectTypeEnum.Single)
            {
                var modifier = modifierGroup.Modifiers.FirstOrDefault(m => m.ModifierPreSelect) ??
                               modifierGroup.Modifiers.FirstOrDefault();
                SelectedModifiers.Add(modifier);
            }
            else
            {
                SelectedModifiers.AddRange(modifierGroup.Modifiers.Where(m => m.ModifierPreSelect));
            }
        }
    }

    /// <summary>
    /// Example: product 10.00 with modifiers 1.50 and 0.50 at quantity 2 gives (10 + 2) * 2 =
    /// 24.00.
    /// </summary>
    public decimal GetPrice()
        => ((SelectedProduct?.SellingPrice ?? 0) + SelectedModifiers.Sum(m => m.SellingPrice)) * Quantity;

    public Task HandleUpdateModifier(int modifierGroupId, string[] valueStrs)
    {
        var modifierGroup = ProductModifierGroups.FirstOrDefault(m => m.Id == modifierGroupId)!;

        // Replaces this group's choices: its modifiers are removed, then those whose id string is
        // in valueStrs are added, so an empty array clears the group.
        SelectedModifiers.RemoveAll(m => modifierGroup.Modifiers.Any(mod => mod.Id == m.Id));
        SelectedModifiers.AddRange(modifierGroup.Modifiers.Where(m => valueStrs.Contains(m.Id.ToString())));

        return Task.CompletedTask;
    }
}
