/*
 * One chart point: a Label and decimal Totals keyed by int; Totals starts as null.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class OrderReportChartModel
{
	public string Label { get; set; }

	public Dictionary<int, decimal> Totals { get; set; }
}
