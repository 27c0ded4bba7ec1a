/*
 * One attribute filter: an attribute id, the selected value ids and free-text manual values (both
 * lists start empty), and a LogicalTerm.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductAttributeFilterModel
{
	public int ProductAttributeId { get; set; }

	public List<int> ProductAttributeValueIds { get; set; } = new List<int>();


	public List<string> ManualValues { get; set; } = new List<string>();


	public LogicalTermEnum LogicalTerm { get; set; }
}
