/*
 * Flat storage form of any promotion condition, holding the fields of every kind. PromotionModel
 * reads only the fields that match each condition's Type when it converts them.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionConditionGeneralModel
{
	public PromotionConditionType Type { get; set; }

	public LogicalTermEnum LogicType { get; set; }

	public decimal SubtotalValue { get; set; }

	public List<int> ProductIds { get; set; } = new List<int>();


	public decimal NumberOfProduct { get; set; }

	public DateTime DateAndTime { get; set; }
}
