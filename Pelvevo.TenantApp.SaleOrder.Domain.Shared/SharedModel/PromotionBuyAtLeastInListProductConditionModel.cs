/*
 * Checked by PromotionModel.CheckValidCondition: the summed quantity of lines whose id is in
 * ProductIds must reach NumberOfProduct.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionBuyAtLeastInListProductConditionModel : PromotionConditionModel
{
	public List<int> ProductIds { get; set; } = new List<int>();


	public decimal NumberOfProduct { get; set; }
}
