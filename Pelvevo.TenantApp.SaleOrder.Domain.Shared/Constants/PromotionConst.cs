namespace Pelvevo.TenantApp.SaleOrder.Constants;

public struct PromotionConst
{
	/// <summary>
	/// Nested in a struct, so it is referred to as PromotionConst.DiscountType.
	/// </summary>
	public enum DiscountType
	{
	}
}
