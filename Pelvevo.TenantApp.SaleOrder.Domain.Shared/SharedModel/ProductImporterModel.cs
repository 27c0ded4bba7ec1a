/*
 * Import record for one product: a string Id and an int PosId, names, printer IP and name,
 * sold-out and show-all-SKU flags, SEO meta fields, sort order and an active flag.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductImporterModel
{
	public string Id { get; set; }

	public int PosId { get; set; }

	public string Name { get; set; }

	public string WebsiteName { get; set; }

	public string PrinterIp { get; set; }

	public string PrinterName { get; set; }

	public bool IsShowAllSku { get; set; }

	public bool IsSoldOut { get; set; }

	public string Description { get; set; }

	public string Avatar { get; set; }

	public string MetaKeyword { get; set; }

	public string MetaDescription { get; set; }

	public string MetaTitle { get; set; }

	public string Url { get; set; }

	public int Sort { get; set; }

	public bool IsActive { get; set; }

	/// <summary>
	/// Skus defaults to an empty sequence, not null.
	/// </summary>
	public IEnumerable<ProductSkuImporterModel> Skus { get; set; } = Enumerable.Empty<ProductSkuImporterModel>();
}
