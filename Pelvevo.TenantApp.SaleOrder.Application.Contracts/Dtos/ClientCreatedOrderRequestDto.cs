using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ClientCreatedOrderRequestDto
{
    public int BranchId { get; set; }
    public decimal TotalAmount { get; set; }
    public string PromotionCode { get; set; }
    public List<string> CartPromotions { get; set; }
    public OrderTypeEnum OrderType { get; set; }
    public DateTime? RequestedPickupTime { get; set; }
    public ShippingTypeEnum ShippingType { get; set; }
    /// <summary>
    /// Starts empty, so a request without items still yields a list.
    /// </summary>
    public List<ClientCreatedOrderItemDto> OrderItems { get; set; } = new List<ClientCreatedOrderItemDto>();
    public ClientCreatedOrderCustomerInfoDto CustomerInfo { get; set; }
    /// <summary>
    /// Guid.Empty when not supplied.
    /// </summary>
    public Guid KioskDeviceId { get; set; }
    public PaymentMethodEnum PaymentMethod { get; set; }
    public string PaymentGatewayCode { get; set; }
}

public class ClientCreatedOrderCustomerInfoDto
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
}

public class ClientCreatedOrderItemDto
{
    public int ProductId { get; set; }
    public decimal Price { get; set; }
    public decimal Quantity { get; set; }
    public decimal TaxRate { get; set; }
    /// <summary>
    /// Modifiers reuse the item type, so each one carries its own price, quantity and tax rate, and
    /// modifiers can nest.
    /// </summary>
    public List<ClientCreatedOrderItemDto> Modifiers { get; set; } = new List<ClientCreatedOrderItemDto>();
}
