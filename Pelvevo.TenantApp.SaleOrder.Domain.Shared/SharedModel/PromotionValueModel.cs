/*
 * Base of the typed promotion values: the value Type and its logic term.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionValueModel
{
	public LogicalTermEnum LogicType { get; set; }

	public PromotionValueType Type { get; set; }
}
