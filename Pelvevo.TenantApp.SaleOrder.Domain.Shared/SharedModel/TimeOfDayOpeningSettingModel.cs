/*
 * One opening window with Start and End as text and an IsActive flag. Every constructor argument
 * is optional, defaulting to 09:00 AM, 09:00 PM and active.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class TimeOfDayOpeningSettingModel
{
	public string Start { get; set; }

	public string End { get; set; }

	public bool IsActive { get; set; }

	public TimeOfDayOpeningSettingModel(string start = "09:00 AM", string end = "09:00 PM", bool isActive = true)
	{
		Start = start;
		End = end;
		IsActive = isActive;
	}
}
