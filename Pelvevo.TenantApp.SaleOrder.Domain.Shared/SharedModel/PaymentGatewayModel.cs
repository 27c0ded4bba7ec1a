/*
 * One payment gateway, given by code and display name, plus its PaymentConst.FlowType.
 */
using Pelvevo.TenantApp.SaleOrder.Constants;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PaymentGatewayModel
{
	public string PaymentGatewayCode { get; set; }

	public string PaymentGatewayName { get; set; }

	public PaymentConst.FlowType FlowType { get; set; }
}
