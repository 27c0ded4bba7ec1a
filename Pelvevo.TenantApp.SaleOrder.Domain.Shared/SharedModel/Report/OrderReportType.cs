namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

/// <summary>
/// Declares no members, so every value is unnamed.
/// </summary>
public enum OrderReportType
{
}
