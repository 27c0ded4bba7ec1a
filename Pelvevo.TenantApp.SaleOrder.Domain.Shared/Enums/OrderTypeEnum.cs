namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum OrderTypeEnum
{
	/// <summary>
	/// Online is 0, the default. Receipts label every type other than Kiosk as ONLINE.
	/// </summary>
	Online,
	Kiosk,
	Pickup
}
