/*
 * Input for applying a promotion code: the order subtotal, plus product ids with their quantities;
 * Products starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ApplyPromotionRequestModel
{
	public string PromotionCode { get; set; }

	public decimal SubTotalAmount { get; set; }

	public IEnumerable<ApplyPromotionRequestProductModel> Products { get; set; } = new List<ApplyPromotionRequestProductModel>();
}
