/*
 * Contract for order reporting. GetReportTypeAsync builds a list of OrderReportChartModel from a
 * request model, and GetStatisticalOverviewAsync returns an OrderTotalReportDto for one integer
 * branch id.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IOrderReportService : IApplicationService
{
    Task<List<OrderReportChartModel>> GetReportTypeAsync(
        GetOrderReportChartModel getOrderReportChartModel);

    Task<OrderTotalReportDto> GetStatisticalOverviewAsync(int branchId);
}
