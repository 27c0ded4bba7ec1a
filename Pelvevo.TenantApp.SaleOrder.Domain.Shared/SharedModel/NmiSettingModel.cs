/*
 * Nmi settings, made up of a single ApiKey string.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class NmiSettingModel
{
	public string ApiKey { get; set; }
}
