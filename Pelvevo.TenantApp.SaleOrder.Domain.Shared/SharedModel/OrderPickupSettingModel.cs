/*
 * Pickup ordering settings for one restaurant menu. They bundle session limits, printers, opening
 * hours, tips, order visibility and pickup method entries, and each new instance builds its own
 * nested defaults.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class OrderPickupSettingModel
{
	public bool IsActive { get; set; }

	/// <summary>
	/// Defaults are 15 per session length, 3 orders per session and 15 before pickup; units are not
	/// fixed by this class.
	/// </summary>
	public int SessionLength { get; set; } = 15;


	public int MaxOrderPerSession { get; set; } = 3;


	public int TimeOrderBeforePickup { get; set; } = 15;


	public int RestaurantMenuId { get; set; }

	public PrinterSettingModel PrinterSetting { get; set; } = new PrinterSettingModel();

	public StoreOpeningSettingModel OpeningSetting { get; set; } = new StoreOpeningSettingModel();

	public List<TipsSettingModel> TipsSettings { get; set; } = new List<TipsSettingModel>();

	public OrderVisibilitySettingModel OrderVisibilitySetting { get; set; } = new OrderVisibilitySettingModel();

	/// <summary>
	/// Each instance gets its own list holding the entries 0 and 1.
	/// </summary>
	public List<int> PickupMethodConfigurations { get; set; } = new List<int> { 0, 1 };

}
