namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum GPosTerminalTransactionPrintModeEnum
{
	/// <summary>
	/// The only member, value 0, and so also the default.
	/// </summary>
	PrintByGposApi
}
