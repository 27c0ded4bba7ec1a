/*
 * Gift promotion value: eligible product ids, empty by default, and a decimal NumberOfGifts.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionGiftValueModel : PromotionValueModel
{
	public List<int> ProductIds { get; set; } = new List<int>();


	public decimal NumberOfGifts { get; set; }
}
