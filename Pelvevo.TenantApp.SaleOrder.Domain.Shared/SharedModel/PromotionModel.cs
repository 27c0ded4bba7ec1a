/*
 * Stores a promotion's conditions and values in flat form and checks the conditions against an
 * order. GetPromotionConditionModels turns each flat condition into a typed one by its Type.
 * CheckValidCondition runs each typed check against the request and the current UTC time and needs
 * every result to pass. GetBuyAtLeastInListProductConditionModel returns the first list-product
 * condition or throws. Values are stored here but not evaluated.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionModel
{
	public List<PromotionConditionGeneralModel> Conditions { get; set; } = new List<PromotionConditionGeneralModel>();


	public List<PromotionValueGeneralModel> Values { get; set; } = new List<PromotionValueGeneralModel>();


	/// <summary>
	/// Copies only the fields each kind needs. ProductIds is the same list object as in the flat
	/// condition, so a change to one shows in the other.
	/// </summary>
	private List<PromotionConditionModel> GetPromotionConditionModels()
	{
		var list = new List<PromotionConditionModel>();
		foreach (PromotionConditionGeneralModel condition in Conditions)
		{
			// Types other than these four are dropped, so they never take part in
			// CheckValidCondition.
			switch (condition.Type)
			{
				case PromotionConditionType.StartDate:
					{
						PromotionDateConditionModel promotionDateConditionModel = new PromotionDateConditionModel
						{
							LogicType = condition.LogicType,
							Type = condition.Type,
							DateAndTime = condition.DateAndTime
						};
						list.Add(promotionDateConditionModel);
						break;
					}
				case PromotionConditionType.EndDate:
					{
						PromotionDateConditionModel promotionDateConditionModel2 = new PromotionDateConditionModel
						{
							LogicType = condition.LogicType,
							Type = condition.Type,
							DateAndTime = condition.DateAndTime
						};
						list.Add(promotionDateConditionModel2);
						break;
					}
				case PromotionConditionType.BuyAtLeastXProductInListProduct:
					{
						PromotionBuyAtLeastInListProductConditionModel promotionBuyAtLeastInListProductConditionModel = new PromotionBuyAtLeastInListProductConditionModel
						{
							LogicType = condition.LogicType,
							Type = condition.Type,
							ProductIds = condition.ProductIds,
							NumberOfProduct = condition.NumberOfProduct
						};
						list.Add(promotionBuyAtLeastInListProductConditionModel);
						break;
					}
				case PromotionConditionType.SubtotalAtLeastX:
					{
						PromotionSubtotalAtLeastConditionModel promotionSubtotalAtLeastConditionModel = new PromotionSubtotalAtLeastConditionModel
						{
							LogicType = condition.LogicType,
							Type = condition.Type,
							SubtotalValue = condition.SubtotalValue
						};
						list.Add(promotionSubtotalAtLeastConditionModel);
						break;
					}
			}
		}
		return list;
	}

	/// <summary>
	/// Collects one bool per checked condition and returns true only if every collected result is
	/// true.
	/// </summary>
	public bool CheckValidCondition(ApplyPromotionRequestModel applyPromotionRequestModel)
	{
		List<PromotionConditionModel> promotionConditionModels = GetPromotionConditionModels();
		List<bool> list = new List<bool>();
		foreach (PromotionConditionModel item in promotionConditionModels)
		{
			switch (item.Type)
			{
				case PromotionConditionType.StartDate:
					// Date and subtotal conditions count only when LogicType is And; any other
					// value skips them and adds no result.
					if (item is PromotionDateConditionModel promotionDateConditionModel && promotionDateConditionModel.LogicType == LogicalTermEnum.And)
					{
						// A start date passes once it is at or before now in UTC. For example, a
						// start of 10:00 UTC fails at 09:59 and passes from 10:00 on.
						list.Add(promotionDateConditionModel.DateAndTime <= DateTime.UtcNow);
					}
					break;
				case PromotionConditionType.EndDate:
					if (item is PromotionDateConditionModel promotionDateConditionModel2 && promotionDateConditionModel2.LogicType == LogicalTermEnum.And)
					{
						// An end date passes while now is at or before it, so the end moment
						// itself still counts.
						list.Add(promotionDateConditionModel2.DateAndTime >= DateTime.UtcNow);
					}
					break;
				case PromotionConditionType.BuyAtLeastXProductInListProduct:
					{
						// This case ignores LogicType and instead skips conditions whose
						// ProductIds is empty.
						if (item is PromotionBuyAtLeastInListProductConditionModel promotionBuyAtLeastInListProductConditionModel && promotionBuyAtLeastInListProductConditionModel.ProductIds.Any())
						{
							List<ApplyPromotionRequestProductModel> source = applyPromotionRequestModel.Products.Where((ApplyPromotionRequestProductModel m) => promotionBuyAtLeastInListProductConditionModel.ProductIds.Contains(m.Id)).ToList();
							list.Add(source.Sum((ApplyPromotionRequestProductModel m) => m.Quantity) >= promotionBuyAtLeastInListProductConditionModel.NumberOfProduct);
						}
						break;
					}
				case PromotionConditionType.SubtotalAtLeastX:
					{
						if (item is PromotionSubtotalAtLeastConditionModel promotionSubtotalAtLeastConditionModel && promotionSubtotalAtLeastConditionModel.LogicType == LogicalTermEnum.And)
						{
							// The test is inclusive, so a subtotal exactly equal to SubtotalValue
							// passes.
							list.Add(applyPromotionRequestModel.SubTotalAmount >= promotionSubtotalAtLeastConditionModel.SubtotalValue);
						}
						break;
					}
			}
		}
		// All on an empty list is true, so a promotion with no counted conditions is valid for any
		// request.
		return list.All((bool m) => m);
	}

	public PromotionBuyAtLeastInListProductConditionModel GetBuyAtLeastInListProductConditionModel()
	{
		// Takes the first matching condition whatever its LogicType, and shares its ProductIds
		// list.
		PromotionConditionGeneralModel promotionConditionGeneralModel = Conditions.FirstOrDefault((PromotionConditionGeneralModel m) => m.Type == PromotionConditionType.BuyAtLeastXProductInListProduct);
		if (promotionConditionGeneralModel == null)
		{
			// Throws ABP's UserFriendlyException when the promotion has no such condition.
			throw new UserFriendlyException("Condition not found");
		}
		return new PromotionBuyAtLeastInListProductConditionModel
		{
			LogicType = promotionConditionGeneralModel.LogicType,
			ProductIds = promotionConditionGeneralModel.ProductIds,
			NumberOfProduct = promotionConditionGeneralModel.NumberOfProduct,
			Type = promotionConditionGeneralModel.Type
		};
	}
}
