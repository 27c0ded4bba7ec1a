/*
 * Pairs an API key with a transaction id for a capture request.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentCaptureDto
{
    public string ApiKey { get; set; }
    public string TransactionId { get; set; }
}
