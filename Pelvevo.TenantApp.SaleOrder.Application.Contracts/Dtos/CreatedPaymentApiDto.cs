/*
 * Input for creating a payment: billing address, order id, redirect URL, API key and amount.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentApiDto
{
    public AddressDto BillingAddress { get; set; }
    public string OrderId { get; set; }
    public string RedirectUrl { get; set; }
    public string ApiKey { get; set; }
    public decimal Amount { get; set; }
}
