/*
 * A price range entry with a DisplayedText label; either bound may be null.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductPriceFilterModel
{
	public decimal? PriceFrom { get; set; }

	public decimal? PriceTo { get; set; }

	public string DisplayedText { get; set; }
}
