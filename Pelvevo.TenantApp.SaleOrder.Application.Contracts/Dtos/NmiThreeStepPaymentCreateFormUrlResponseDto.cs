/*
 * Holds the form URL returned when one is created.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class NmiThreeStepPaymentCreateFormUrlResponseDto
{
    public string FormUrl { get; set; }
}
