/*
 * Void request naming a transaction by id alongside an API key.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentVoidDto
{
    public string ApiKey { get; set; }
    public string TransactionId { get; set; }
}
