/*
 * Response from creating a payment, carrying order and reference ids, gateway code, form URL and
 * untyped extension fields.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentApiResponseDto
{
    public string OrderId { get; set; }
    public string ReferenceId { get; set; }
    public object ExtensionFields { get; set; }
    public string PaymentGatewayCode { get; set; }
    public string FormUrl { get; set; }
}
