/*
 * Old POS settings: an IsEnable switch and a list that maps restaurant menu ids to OldPOS tenant
 * names, empty by default.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class OldPOSSettingModel
{
	public bool IsEnable { get; set; }

	public List<RestaurantMenuOldPOSMappingModel> RestaurantMenuOldPOSMappings { get; set; } = new List<RestaurantMenuOldPOSMappingModel>();
}
