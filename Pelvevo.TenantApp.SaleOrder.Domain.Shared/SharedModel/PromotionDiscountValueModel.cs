/*
 * Discount promotion value: an amount, a PromotionConst.DiscountType and a MaximumAmountValue,
 * added to the base logic type and value type.
 */
using Pelvevo.TenantApp.SaleOrder.Constants;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionDiscountValueModel : PromotionValueModel
{
	public decimal DiscountValue { get; set; }

	public PromotionConst.DiscountType DiscountType { get; set; }

	public decimal MaximumAmountValue { get; set; }
}
