/*
 * Carries an API key and a token id for completing a payment.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedCompletePaymentApiDto
{
    public string ApiKey { get; set; }
    public string TokenId { get; set; }
}
