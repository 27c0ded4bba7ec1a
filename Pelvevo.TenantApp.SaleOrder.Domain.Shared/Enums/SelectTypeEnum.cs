namespace Pelvevo.TenantApp.SaleOrder.Enums;

public enum SelectTypeEnum
{
	/// <summary>
	/// Single is 0; reordering would swap the numeric values.
	/// </summary>
	Single,
	Multiple
}
