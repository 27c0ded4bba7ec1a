/*
 * Condition that passes when the request SubTotalAmount is at least SubtotalValue.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionSubtotalAtLeastConditionModel : PromotionConditionModel
{
	public decimal SubtotalValue { get; set; }
}
