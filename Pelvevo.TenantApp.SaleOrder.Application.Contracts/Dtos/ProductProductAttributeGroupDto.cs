/*
 * Attribute data attached to a product, nested three levels: groups hold attributes, and
 * attributes hold selectable values, each level with its own Sort. An attribute also carries
 * separate nullable or reference slots for a number, string, boolean or date value alongside a
 * DataType, so unused slots can stay empty.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductProductAttributeGroupDto
{
    public int AttributeGroupId { get; set; }
    public string AttributeGroupName { get; set; }
    public int Sort { get; set; }
    public IEnumerable<ProductProductAttributeDto> Attributes { get; set; } = new List<ProductProductAttributeDto>();
}

public class ProductProductAttributeDto
{
    public int AttributeId { get; set; }
    public string AttributeName { get; set; }
    public int Sort { get; set; }
    public DataTypeEnum DataType { get; set; }
    public decimal? ValueNumber { get; set; }
    public string ValueString { get; set; }
    public bool? ValueBoolean { get; set; }
    public DateTime? ValueDate { get; set; }
    public IEnumerable<ProductProductAttributeValueDto> Values { get; set; } = new List<ProductProductAttributeValueDto>();
}

public class ProductProductAttributeValueDto
{
    public int ValueId { get; set; }
    public string Value { get; set; }
    public int Sort { get; set; }
}
