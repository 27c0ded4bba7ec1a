namespace Pelvevo.TenantApp.SaleOrder.Enums;

/// <summary>
/// Declares no members; any value prints as a bare number.
/// </summary>
public enum OrderStatusEnum
{
}
