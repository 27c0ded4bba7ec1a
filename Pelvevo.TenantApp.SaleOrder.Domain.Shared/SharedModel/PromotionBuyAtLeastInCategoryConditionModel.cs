/*
 * Promotion condition holding category ids, empty by default, and a decimal NumberOfProduct
 * threshold.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionBuyAtLeastInCategoryConditionModel : PromotionConditionModel
{
	public List<int> CategoryIds { get; set; } = new List<int>();


	public decimal NumberOfProduct { get; set; }
}
