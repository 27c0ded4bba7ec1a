/*
 * Display details of one gift product offered by a promotion: id, name, image, category name and
 * price.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ApplyPromotionResponseProductModel
{
	public int Id { get; set; }

	public string Name { get; set; }

	public string Image { get; set; }

	public string CategoryName { get; set; }

	public decimal Price { get; set; }
}
