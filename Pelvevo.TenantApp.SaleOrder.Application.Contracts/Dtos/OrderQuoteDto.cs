/*
 * A shipping quote for an order: total charge, service and transportation identifiers and names,
 * delivery day and date, and a Saturday delivery flag, with creation and optional modification
 * times.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderQuoteDto
{
    public Guid Id { get; set; }
    public decimal TotalCharge { get; set; }
    public string ServiceName { get; set; }
    public string ServiceId { get; set; }
    public string DeliveryDay { get; set; }
    public DateTime DeliveryDate { get; set; }
    public bool SaturdayDelivery { get; set; }
    public string TransportationCode { get; set; }
    public string TransportationName { get; set; }
    public DateTime CreationTime { get; set; }
    public DateTime? LastModificationTime { get; set; }
}
