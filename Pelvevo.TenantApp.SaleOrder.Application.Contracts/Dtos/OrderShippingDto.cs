/*
 * Shipment shapes for an order. The read model holds an address, type, carrier fields, pickup
 * times, status and a packing list. The creation shape carries an order id, a bill of lading code,
 * pickup times and packing list items. Each packing list item ties a product to an order item and
 * records shipped and returned quantities as decimals.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderShippingDto
{
    public Guid Id { get; set; }
    public Guid OrderId { get; set; }
    public AddressDto ShippingAddress { get; set; }
    public ShippingTypeEnum ShippingType { get; set; }
    public string BillOfLadingCode { get; set; }
    public DateTime? ConfirmedPickupTime { get; set; }
    public DateTime? RequestedPickupTime { get; set; }
    public string TransportationName { get; set; }
    public string TransportationCode { get; set; }
    public string Status { get; set; }
    public List<OrderPackingListItemDto> OrderPackingListItems { get; set; } = new List<OrderPackingListItemDto>();
}

public class OrderPackingListItemDto
{
    public Guid Id { get; set; }
    public ProductDto Product { get; set; }
    public Guid OrderItemId { get; set; }
    public decimal ShippedQuantity { get; set; }
    public decimal ReturnedQuantity { get; set; }
}

public class CreatedOrderPackingListDto
{
    public Guid OrderId { get; set; }
    public string BillOfLadingCode { get; set; }
    public DateTime? ConfirmedPickupTime { get; set; }
    public DateTime? RequestedPickupTime { get; set; }
    public List<OrderPackingListItemDto> OrderPackingListItems { get; set; } = new List<OrderPackingListItemDto>();
}
