/*
 * Refund request for one order payment, with an amount and a password; RefundType defaults to
 * "Card".
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class RefundOrderRequestDto
{
    public Guid OrderPaymentId { get; set; }

    public decimal Amount { get; set; }

    public string Password { get; set; }

    public string RefundType { get; set; } = "Card";
}
