/*
 * A gift candidate given by Id, Price and Quantity, as read by CheckFreeCondition.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionGiftModel
{
	public int Id { get; set; }

	public decimal Price { get; set; }

	public decimal Quantity { get; set; }
}
