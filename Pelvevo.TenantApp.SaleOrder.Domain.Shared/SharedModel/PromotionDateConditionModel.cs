/*
 * Start or end date condition; PromotionModel compares DateAndTime against DateTime.UtcNow.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionDateConditionModel : PromotionConditionModel
{
	public DateTime DateAndTime { get; set; }
}
