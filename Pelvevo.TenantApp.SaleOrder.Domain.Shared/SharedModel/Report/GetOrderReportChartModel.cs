/*
 * Chart request giving which OrderReportType to build and for which BranchId.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class GetOrderReportChartModel
{
	public OrderReportType OrderReportType { get; set; }

	public int BranchId { get; set; }
}
