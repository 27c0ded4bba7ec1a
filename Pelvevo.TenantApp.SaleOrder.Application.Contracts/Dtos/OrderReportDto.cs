/*
 * Sales summary for a period, giving total amount and order count; Products maps an int key to a
 * product and its own order count.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderReportDto
{
    public decimal TotalAmount { get; set; }
    public int TotalOrder { get; set; }
    public Dictionary<int, OrderReportTopProductDto> Products { get; set; }
}

public class OrderReportTopProductDto
{
    public int TotalOrder { get; set; }
    public ProductDto Product { get; set; }
}
