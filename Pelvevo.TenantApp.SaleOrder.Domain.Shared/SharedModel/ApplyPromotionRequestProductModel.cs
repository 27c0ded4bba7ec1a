/*
 * One ordered product line for promotion checks: a product Id and a decimal Quantity.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ApplyPromotionRequestProductModel
{
	public int Id { get; set; }

	public decimal Quantity { get; set; }
}
