/*
 * Weekly opening hours. The constructor seeds seven active days, Monday first, each with one 09:00
 * AM–09:00 PM window.
 */
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class StoreOpeningSettingModel
{
	public List<DayOfWeekOpeningSettingModel> DayOfWeeks { get; set; }

	public StoreOpeningSettingModel()
	{
		// List order differs from the DayOfWeek enum: DayOfWeeks[0] is Monday, while
		// (int)DayOfWeek.Monday is 1, so look days up by their DayOfWeek property, not by index.
		DayOfWeeks = new List<DayOfWeekOpeningSettingModel>
		{
			new DayOfWeekOpeningSettingModel(DayOfWeek.Monday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Tuesday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Wednesday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Thursday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Friday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Saturday),
			new DayOfWeekOpeningSettingModel(DayOfWeek.Sunday)
		};
	}
}
