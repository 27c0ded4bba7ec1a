/*
 * One importable modifier: an int Id, name, note, decimal price and an active flag.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductModifierImporterModel
{
	public int Id { get; set; }

	public string Note { get; set; }

	public decimal Price { get; set; }

	public string Name { get; set; }

	public bool IsActive { get; set; }
}
