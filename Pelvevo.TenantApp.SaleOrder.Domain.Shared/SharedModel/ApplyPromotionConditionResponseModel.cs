/*
 * One free-gift tier: how many gifts (Quantity) may be priced up to MaxPrice.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ApplyPromotionConditionResponseModel
{
	public decimal Quantity { get; set; }

	public decimal MaxPrice { get; set; }
}
