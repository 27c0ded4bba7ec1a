/*
 * Admin settings for sale orders, holding the additional fee list, empty by default.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class SaleOrderAdminSettingModel
{
	public List<AdditionalFeeSettingModel> AdditionalFeeSettings { get; set; } = new List<AdditionalFeeSettingModel>();

}
