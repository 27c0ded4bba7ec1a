namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

/// <summary>
/// Declares no members, so it binds to an empty object.
/// </summary>
public class SearchStaffRequestModel
{
}
