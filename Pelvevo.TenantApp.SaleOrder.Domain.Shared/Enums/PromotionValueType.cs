namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum PromotionValueType
{
	/// <summary>
	/// Discount is the sole member and the default value 0.
	/// </summary>
	Discount
}
