/*
 * Groups five order reports, for today, yesterday, week, month and last month.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderTotalReportDto
{
    public OrderReportDto Today { get; set; }
    public OrderReportDto Yesterday { get; set; }
    public OrderReportDto Week { get; set; }
    public OrderReportDto Month { get; set; }
    public OrderReportDto LastMonth { get; set; }
}
