/*
 * Three shapes of a modifier group. The read model lists its modifiers as products. The create
 * shape can tie the group to a restaurant menu. The update shape identifies the group by Id but
 * has no menu field.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ModifierGroupDto
{
    public int Id { get; set; }

    public string Name { get; set; }

    public int? RestaurantMenuId { get; set; }

    public SelectTypeEnum SelectType { get; set; }

    public bool IsRequired { get; set; }

    public List<ProductDto> Modifiers { get; set; } = new List<ProductDto>();
}

public class CreatedModifierGroupDto
{
    public string Name { get; set; }

    public int? RestaurantMenuId { get; set; }

    public SelectTypeEnum SelectType { get; set; }

    public bool IsRequired { get; set; }
}

public class UpdatedModifierGroupDto
{
    public int Id { get; set; }

    public string Name { get; set; }

    public SelectTypeEnum SelectType { get; set; }

    public bool IsRequired { get; set; }
}
