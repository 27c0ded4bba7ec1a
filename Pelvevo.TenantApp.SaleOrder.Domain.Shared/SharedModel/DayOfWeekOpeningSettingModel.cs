/*
 * Opening setup for one weekday. The only constructor needs the day, marks it active by default
 * and seeds one 09:00 AM–09:00 PM window, with times kept as plain strings.
 */
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class DayOfWeekOpeningSettingModel
{
	public DayOfWeek DayOfWeek { get; set; }

	public bool IsActive { get; set; }

	public List<TimeOfDayOpeningSettingModel> TimeOfDays { get; set; }

	public DayOfWeekOpeningSettingModel(DayOfWeek dayOfWeek, bool isActive = true)
	{
		DayOfWeek = dayOfWeek;
		IsActive = isActive;
		TimeOfDays = new List<TimeOfDayOpeningSettingModel>
		{
			new TimeOfDayOpeningSettingModel("09:00 AM", "09:00 PM", isActive: true)
		};
	}
}
