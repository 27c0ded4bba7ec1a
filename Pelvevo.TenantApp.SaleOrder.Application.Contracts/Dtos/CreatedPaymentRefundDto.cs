/*
 * Refund request: API key, transaction id and the decimal amount to refund.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentRefundDto
{
    public string ApiKey { get; set; }
    public string TransactionId { get; set; }
    public decimal Amount { get; set; }
}
