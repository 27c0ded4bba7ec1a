namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum PrintCustomerReceiptOptionEnum
{
	/// <summary>
	/// Sdk is 0, so it applies when the field is unset.
	/// </summary>
	Sdk,
	Api
}
