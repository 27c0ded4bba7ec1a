/*
 * Import record for one SKU: ids, display order, names, code, price, duration text, tax group and
 * rate, a gift-card flag and an image.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductSkuImporterModel
{
	public int Id { get; set; }

	public int DisplayOrder { get; set; }

	public int ListProductId { get; set; }

	/// <summary>
	/// Active and IsActive are two separate flags, and nothing here links them.
	/// </summary>
	public bool Active { get; set; }

	public bool IsActive { get; set; }

	public string Name { get; set; }

	public string WebsiteName { get; set; }

	public string SkuCode { get; set; }

	public decimal Price { get; set; }

	public string Duration { get; set; }

	public int SaleTaxGroupId { get; set; }

	public decimal SaleTaxRate { get; set; }

	public bool IsGiftCard { get; set; }

	public string Avatar { get; set; }
}
