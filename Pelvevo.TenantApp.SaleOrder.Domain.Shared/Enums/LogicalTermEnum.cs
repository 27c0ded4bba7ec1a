namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum LogicalTermEnum
{
	/// <summary>
	/// And is 0 and the only member, so it is the default.
	/// </summary>
	And
}
