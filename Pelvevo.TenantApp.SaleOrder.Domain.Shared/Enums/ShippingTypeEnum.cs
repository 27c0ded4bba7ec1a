namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum ShippingTypeEnum
{
	/// <summary>
	/// InStore is the only member and the default value 0.
	/// </summary>
	InStore
}
