/*
 * Result of completing a payment: amount, reference id, order id, billing address and untyped
 * extension fields.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedCompletePaymentResponseDto
{
    public decimal Amount { get; set; }

    public string ReferenceId { get; set; }

    public object ExtensionFields { get; set; }

    public string OrderId { get; set; }

    public AddressDto BillingAddress { get; set; }
}
