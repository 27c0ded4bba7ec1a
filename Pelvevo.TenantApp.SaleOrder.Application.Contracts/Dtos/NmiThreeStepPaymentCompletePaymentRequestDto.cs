/*
 * Completes a payment for an order identified by Guid, using a token id.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class NmiThreeStepPaymentCompletePaymentRequestDto
{
    public Guid OrderId { get; set; }
    public string TokenId { get; set; }
}
