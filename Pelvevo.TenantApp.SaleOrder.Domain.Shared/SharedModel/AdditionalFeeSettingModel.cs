/*
 * Describes one extra charge on an order. It holds a display text, a Value read as a percentage or
 * a fixed amount, a calculation base and the order types it covers.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class AdditionalFeeSettingModel
{
	public string DisplayText { get; set; }

	public decimal Value { get; set; }

	public bool IsPercentage { get; set; } = true;


	public AdditionalFeeCalculatedOnEnum CalculatedOn { get; set; }

	/// <summary>
	/// Each instance gets its own list, which starts with Online and Kiosk orders.
	/// </summary>
	public List<OrderTypeEnum> ApplyTo { get; set; } = new List<OrderTypeEnum>
	{
		OrderTypeEnum.Online,
		OrderTypeEnum.Kiosk
	};

}
