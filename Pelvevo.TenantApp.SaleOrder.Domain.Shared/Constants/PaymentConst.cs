namespace Pelvevo.TenantApp.SaleOrder.Constants;

public struct PaymentConst
{
	/// <summary>
	/// Nested in a struct, so it is referred to as PaymentConst.FlowType.
	/// </summary>
	public enum FlowType
	{
	}
}
