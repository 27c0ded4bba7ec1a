/*
 * Three shapes of a product category: a read model, a create input and an update input. The read
 * model carries its products and its modifier group links, each link pairing a sort position with
 * a full modifier group. The create and update inputs instead take modifier groups as a list of
 * int ids and add an IsEcommerceCategory flag the read model lacks. Only the create input carries
 * RestaurantMenuId and OldPOSId alongside the read model, and only the update input carries Id and
 * Sort.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Models;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductCategoryDto
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Avatar { get; set; }
    public int Sort { get; set; }
    public bool Active { get; set; }
    public bool SoldOut { get; set; }
    public bool ComingSoon { get; set; }
    public int? RestaurantMenuId { get; set; }
    public int? OldPOSId { get; set; }
    public Guid? TaxCategoryId { get; set; }
    public ProductFilterSettingModel FilterSetting { get; set; }
    public string Slug { get; set; }
    public SeoModel SeoFields { get; set; }
    /// <summary>
    /// CustomizeTheme is typed as object, so its shape is whatever the caller or serializer
    /// supplies; the same holds in the create and update inputs.
    /// </summary>
    public object CustomizeTheme { get; set; }
    public List<ProductCategoryModifierGroupDto> ProductCategoryModifierGroups { get; set; } =
        new List<ProductCategoryModifierGroupDto>();
    public List<ProductDto> Products { get; set; } = new List<ProductDto>();
}

public class ProductCategoryModifierGroupDto
{
    public int Sort { get; set; }
    public ModifierGroupDto ModifierGroup { get; set; }
}

public class CreatedProductCategoryDto
{
    public string Name { get; set; }

    public string Description { get; set; }

    public int? RestaurantMenuId { get; set; }

    public Guid? TaxCategoryId { get; set; }

    public int? OldPOSId { get; set; }

    public ProductFilterSettingModel FilterSetting { get; set; }

    /// <summary>
    /// ModifierGroupIds defaults to an empty list, and the ids carry no sort position, unlike the
    /// read model's group links.
    /// </summary>
    public List<int> ModifierGroupIds { get; set; } = new List<int>();

    public bool IsEcommerceCategory { get; set; }

    public bool Active { get; set; }

    public bool SoldOut { get; set; }

    public bool ComingSoon { get; set; }

    public string Avatar { get; set; }

    public string Slug { get; set; }

    public SeoModel SeoFields { get; set; }

    public object CustomizeTheme { get; set; }
}

public class UpdatedProductCategoryDto
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Avatar { get; set; }

    public bool Active { get; set; }

    public bool SoldOut { get; set; }

    public bool ComingSoon { get; set; }

    public Guid? TaxCategoryId { get; set; }

    public int Sort { get; set; }

    public ProductFilterSettingModel FilterSetting { get; set; }

    /// <summary>
    /// As in the create input, the list starts empty, so an update that leaves it unset sends zero
    /// modifier group ids rather than null.
    /// </summary>
    public List<int> ModifierGroupIds { get; set; } = new List<int>();

    public bool IsEcommerceCategory { get; set; }

    public string Slug { get; set; }

    public SeoModel SeoFields { get; set; }

    public object CustomizeTheme { get; set; }
}
