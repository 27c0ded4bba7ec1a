/*
 * Links a restaurant menu id to a tenant name in the old POS.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class RestaurantMenuOldPOSMappingModel
{
	public int RestaurantMenuId { get; set; }

	public string OldPOSTenantName { get; set; }
}
