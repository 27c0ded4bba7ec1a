/*
 * Identifies an order together with an integer minute count for preparation.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class PreparingOrderRequestDto
{
    public Guid OrderId { get; set; }
    public int Minute { get; set; }
}
