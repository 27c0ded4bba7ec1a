/*
 * Read model of a product, covering pricing, promotion window, category summary, unit and
 * variation links, SEO and theme data, and modifier settings. Several members refer to other
 * products. UnitProducts and VariantProducts nest further ProductDto instances, while
 * MainUnitProductId and MainVariationProductId hold another product's id, so products can form a
 * tree. ModifierGroup and ProductModifierGroups reference ModifierGroupDto, whose Modifiers are
 * themselves ProductDto lists. Every collection starts as an empty list.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Models;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductDto
{
    public int Id { get; set; }
    public int? MainCategoryId { get; set; }
    public string MainCategoryName { get; set; }
    public string MainCategoryAvatar { get; set; }
    public string MainCategoryUrl { get; set; }
    public bool IsMainCategoryActive { get; set; }
    public bool IsMainCategorySoldOut { get; set; }
    public bool IsMainCategoryComingSoon { get; set; }
    public Guid? TaxCategoryId { get; set; }
    public string SkuCode { get; set; }
    /// <summary>
    /// Price, PromotionPrice and CostPrice are nullable decimals, whereas SellingPrice always holds
    /// a value and defaults to 0 when unset.
    /// </summary>
    public decimal? Price { get; set; }
    public decimal? PromotionPrice { get; set; }
    /// <summary>
    /// Each end of the promotion window is nullable independently, so either bound may be absent.
    /// </summary>
    public DateTime? PromotionFromDate { get; set; }
    public DateTime? PromotionToDate { get; set; }
    public decimal? CostPrice { get; set; }
    public decimal SellingPrice { get; set; }
    public string BarCode { get; set; }
    public string Name { get; set; }
    public string FullName { get; set; }
    public int? MainVariationProductId { get; set; }
    public bool IsActive { get; set; }
    public bool SoldOut { get; set; }
    public bool ComingSoon { get; set; }
    /// <summary>
    /// These nullable flags have three states, and null is distinct from false.
    /// </summary>
    public bool? IsVariation { get; set; }
    public bool? IsAccessory { get; set; }
    public bool? NotAddToCart { get; set; }
    public string Label { get; set; }
    public UnitDto Unit { get; set; }
    public decimal UnitRate { get; set; }
    public int? MainUnitProductId { get; set; }
    public bool? IsInventory { get; set; }
    public string Slug { get; set; }
    public SeoModel SeoFields { get; set; }
    public object CustomizeTheme { get; set; }
    public ProductSizeDto Size { get; set; }
    public int Sort { get; set; }
    public int? RestaurantMenuId { get; set; }
    public string Description { get; set; }
    public string ProductViewType { get; set; }
    public bool PricePlus { get; set; }
    public decimal Duration { get; set; }
    public bool IsModifier { get; set; }
    public bool ModifierPreSelect { get; set; }
    public int? ModifierGroupId { get; set; }
    public ModifierGroupDto ModifierGroup { get; set; }

    public IEnumerable<int> RelatedCategoryIds { get; set; } = new List<int>();
    public IEnumerable<string> Images { get; set; } = new List<string>();
    public IEnumerable<int> AccessoryIds { get; set; } = new List<int>();
    public IEnumerable<ProductDto> UnitProducts { get; set; } = new List<ProductDto>();
    public IEnumerable<TagDto> Tags { get; set; } = new List<TagDto>();
    public IEnumerable<ProductProductAttributeGroupDto> AttributeGroups { get; set; } =
        new List<ProductProductAttributeGroupDto>();
    public IEnumerable<ProductVariationAttributeDto> VariationAttributes { get; set; } =
        new List<ProductVariationAttributeDto>();
    /// <summary>
    /// ProductModifierGroups pairs each group with a sort position, while ModifierGroupId and
    /// ModifierGroup hold a single group directly.
    /// </summary>
    public List<ProductModifierGroupDto> ProductModifierGroups { get; set; } = new List<ProductModifierGroupDto>();
    public List<ProductDto> VariantProducts { get; set; } = new List<ProductDto>();
}

public class ProductModifierGroupDto
{
    public int Sort { get; set; }
    public ModifierGroupDto ModifierGroup { get; set; }
}
