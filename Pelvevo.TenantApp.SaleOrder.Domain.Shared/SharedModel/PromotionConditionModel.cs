/*
 * Base of the typed condition classes: the condition Type and its LogicalTermEnum logic type.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionConditionModel
{
	public PromotionConditionType Type { get; set; }

	public LogicalTermEnum LogicType { get; set; }
}
