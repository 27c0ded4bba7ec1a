/*
 * Carries the result of applying a promotion: its code and value type, a discount or gift count,
 * the gifts on offer, and price-tiered free allowances that CheckFreeCondition tests a chosen gift
 * against.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System.Collections.Generic;
using System.Linq;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ApplyPromotionResponseModel
{
	public string Code { get; set; }

	public PromotionValueType Type { get; set; }

	public decimal DiscountValue { get; set; }

	public decimal NumberOfGifts { get; set; }

	public List<ApplyPromotionConditionResponseModel> FreeConditions { get; set; } = new List<ApplyPromotionConditionResponseModel>();


	public List<ApplyPromotionResponseProductModel> Gifts { get; set; } = new List<ApplyPromotionResponseProductModel>();


	public bool CheckFreeCondition(PromotionGiftModel gift, List<PromotionGiftModel> promotionGiftModels)
	{
		var freeQuantity = 0m;
		// Sorting by MaxPrice turns the tiers into consecutive price bands, where tier i covers
		// prices above tier i-1's MaxPrice up to its own.
		List<ApplyPromotionConditionResponseModel> freeConditionSort = FreeConditions.OrderBy((ApplyPromotionConditionResponseModel x) => x.MaxPrice).ToList();
		// The gift under test is left out so that its own quantity is not counted as already
		// taken.
		List<PromotionGiftModel> orderedProduct = promotionGiftModels.Where((PromotionGiftModel m) => m.Id != gift.Id).ToList();
		int i;
		for (i = 0; i < freeConditionSort.Count; i++)
		{
			// Sum runs at once, so the captured i is the current index. Items priced at zero or
			// below, or above the top MaxPrice, fall in no band.
			decimal orderedQuantity = orderedProduct.Where((PromotionGiftModel x) => x.Price > ((i == 0) ? decimal.Zero : freeConditionSort[i - 1].MaxPrice) && x.Price <= freeConditionSort[i].MaxPrice).Sum((PromotionGiftModel m) => m.Quantity);
			decimal remainingQuantity = freeConditionSort[i].Quantity - orderedQuantity;
			// A gift draws on its own band and on every higher band, and an overused cheaper band
			// subtracts. Example: tiers {2 at 10} and {1 at 20}, other items 3 at price 5, gift
			// price 15 with quantity 1. The first band adds -1 and the second adds 1, so the total
			// is 0 and the check fails.
			if ((remainingQuantity < 0m && gift.Price > freeConditionSort[i].MaxPrice) || gift.Price <= freeConditionSort[i].MaxPrice)
			{
				freeQuantity += remainingQuantity;
			}
		}
		// With no tiers the total stays zero, so only a gift Quantity of zero or less passes.
		return freeQuantity >= gift.Quantity;
	}
}
