namespace Pelvevo.TenantApp.SaleOrder.Enums;

/// <summary>
/// Declares no members, so every value, 0 included, is unnamed.
/// </summary>
public enum DataTypeEnum
{
}
