namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum AdditionalFeeCalculatedOnEnum
{
	/// <summary>
	/// SubTotal is 0, so an unset field means the subtotal alone.
	/// </summary>
	SubTotal,
	SubTotalAndTax
}
