/*
 * Order visibility as a decimal Value with a free-text Unit, defaulting to 3 and "Month".
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class OrderVisibilitySettingModel
{
	public decimal Value { get; set; } = 3m;


	public string Unit { get; set; } = "Month";

}
