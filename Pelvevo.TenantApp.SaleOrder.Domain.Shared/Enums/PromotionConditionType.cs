namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum PromotionConditionType
{
	/// <summary>
	/// Values are positional from StartDate = 0, so reordering changes their numbers.
	/// </summary>
	StartDate,
	EndDate,
	BuyAtLeastXProductInListProduct,
	SubtotalAtLeastX
}
