/*
 * Read model of an order as returned to callers: monetary totals, payment and status fields,
 * customer contact details, and the branch, customer, shipping address and kiosk device linked to
 * it. Child collections carry its items, payments, processing log, quotes, shipments and
 * additional fees. Each order item may hold nested modifier items of the same type. Every
 * collection and the kiosk device start non-null, so a freshly constructed instance can be
 * enumerated and dereferenced without null checks.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderDto
{
    public Guid Id { get; set; }
    public string OrderNumber { get; set; }
    public decimal SubTotal { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal Taxes { get; set; }
    public bool PaymentDone { get; set; }
    public decimal ShippingFee { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal PaidAmount { get; set; }
    public string Notes { get; set; }
    public decimal PaymentFee { get; set; }
    public decimal TipAmount { get; set; }
    public string CouponCode { get; set; }
    public string CartPromotionName { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public OrderStatusEnum OrderStatus { get; set; }
    public OrderTypeEnum OrderType { get; set; }
    public string Note { get; set; }
    public string StaffNote { get; set; }
    public CustomerDto Customer { get; set; }
    public BranchDto Branch { get; set; }
    /// <summary>
    /// These defaults hold only for a newly constructed object; a mapper or serializer that assigns
    /// null replaces them, so readers depend on whoever fills the object.
    /// </summary>
    public IEnumerable<OrderItemDto> OrderItems { get; set; } = new List<OrderItemDto>();
    public IEnumerable<OrderPaymentDto> OrderPayments { get; set; } = new List<OrderPaymentDto>();
    public IEnumerable<OrderProcessingDto> OrderProcessing { get; set; } = new List<OrderProcessingDto>();
    public IEnumerable<OrderQuoteDto> OrderQuotes { get; set; } = new List<OrderQuoteDto>();
    public IEnumerable<OrderShippingDto> OrderShippings { get; set; } = new List<OrderShippingDto>();
    public IEnumerable<OrderAdditionalFeeDto> AdditionalFees { get; set; } = new List<OrderAdditionalFeeDto>();
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
    public DateTime? RequestedPickupTime { get; set; }
    public ShippingTypeEnum ShippingType { get; set; }
    public PaymentMethodEnum PaymentMethod { get; set; }
    public string PaymentGatewayCode { get; set; }
    public AddressDto ShippingAddress { get; set; }
    /// <summary>
    /// Unlike Customer, Branch and ShippingAddress, which start null, KioskDevice starts as an
    /// empty instance.
    /// </summary>
    public KioskDeviceDto KioskDevice { get; set; } = new KioskDeviceDto();
}

public class OrderItemDto
{
    public Guid Id { get; set; }
    public ProductDto Product { get; set; }
    public decimal Price { get; set; }
    public decimal Quantity { get; set; }
    /// <summary>
    /// Modifiers reuse OrderItemDto, so an item with modifiers forms a tree in which each modifier
    /// carries its own Product, Price and Quantity.
    /// </summary>
    public IEnumerable<OrderItemDto> Modifiers { get; set; } = new List<OrderItemDto>();
}
