/*
 * Flat storage form of any promotion value. It combines the discount fields (value, type, maximum
 * amount) and the gift fields (product ids, gift count) under one Type and logic term.
 */
using Pelvevo.TenantApp.SaleOrder.Constants;
using Pelvevo.TenantApp.SaleOrder.Enums;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionValueGeneralModel
{
	public LogicalTermEnum LogicType { get; set; }

	public PromotionValueType Type { get; set; }

	public decimal DiscountValue { get; set; }

	public PromotionConst.DiscountType DiscountType { get; set; }

	public List<int> ProductIds { get; set; } = new List<int>();


	public decimal MaximumAmountValue { get; set; }

	public decimal NumberOfGifts { get; set; }
}
