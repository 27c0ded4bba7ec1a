/*
 * One payment recorded against an order, with amount, tip and fee, method and gateway code,
 * gateway reference, billing address and refund data. Unlike the payment response shapes,
 * ExtensionFields is a string here rather than an object.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderPaymentDto
{
    public Guid Id { get; set; }

    public decimal Amount { get; set; }

    public decimal TipAmount { get; set; }

    public decimal FeeAmount { get; set; }

    public PaymentMethodEnum PaymentMethod { get; set; }

    public string PaymentGatewayCode { get; set; }

    public Guid OrderId { get; set; }

    public string ReferenceId { get; set; }

    public string IpAddress { get; set; }

    public string PaymentNote { get; set; }

    public AddressDto BillingAddress { get; set; }

    public string ExtensionFields { get; set; }

    public DateTime CreationTime { get; set; }

    public decimal RefundAmount { get; set; }

    public DateTime? RefundTime { get; set; }
}
