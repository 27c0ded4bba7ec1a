namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum PaymentMethodEnum
{
	/// <summary>
	/// Cash is 0, so an unset PaymentMethod reads as Cash.
	/// </summary>
	Cash,
	Card,
	GiftCard,
	Wallet
}
