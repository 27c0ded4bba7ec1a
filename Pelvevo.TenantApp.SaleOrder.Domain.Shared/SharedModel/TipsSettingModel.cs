/*
 * One tip choice: display text, a value and a percentage flag that defaults to true.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class TipsSettingModel
{
	public string DisplayText { get; set; }

	public decimal Value { get; set; }

	public bool IsPercentage { get; set; } = true;
}
