/*
 * One named extra fee on an order, with its decimal amount.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderAdditionalFeeDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public decimal FeeAmount { get; set; }
}
