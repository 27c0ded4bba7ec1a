/*
 * Kiosk app settings, holding only a PassCode string.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class KioskAppSettingModel
{
	public string PassCode { get; set; }
}
