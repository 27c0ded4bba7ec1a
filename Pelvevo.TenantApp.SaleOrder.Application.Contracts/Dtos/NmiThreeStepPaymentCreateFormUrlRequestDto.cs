/*
 * Asks for a payment form URL for an order, with a redirect URL and postal code.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class NmiThreeStepPaymentCreateFormUrlRequestDto
{
    public Guid OrderId { get; set; }

    public string RedirectUrl { get; set; }

    public string PostalCode { get; set; }
}
