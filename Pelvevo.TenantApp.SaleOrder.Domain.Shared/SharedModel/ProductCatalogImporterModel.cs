/*
 * Import record for one catalog entry. It has a string Id and an int PosId, SEO meta fields, sort
 * order, active and always-shown flags, and open and close times as strings.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductCatalogImporterModel
{
	public string Id { get; set; }

	public int PosId { get; set; }

	public string Name { get; set; }

	public string Description { get; set; }

	public string Avatar { get; set; }

	public string MetaKeyword { get; set; }

	public string MetaDescription { get; set; }

	public string MetaTitle { get; set; }

	public string Url { get; set; }

	public int Sort { get; set; }

	public bool IsActive { get; set; }

	public bool IsShowAllTime { get; set; }

	public string OpenTime { get; set; }

	public string CloseTime { get; set; }

	/// <summary>
	/// Products and Modifiers default to empty sequences rather than null.
	/// </summary>
	public IEnumerable<ProductImporterModel> Products { get; set; } = Enumerable.Empty<ProductImporterModel>();

	public IEnumerable<ProductModifierImporterModel> Modifiers { get; set; } = Enumerable.Empty<ProductModifierImporterModel>();
}
