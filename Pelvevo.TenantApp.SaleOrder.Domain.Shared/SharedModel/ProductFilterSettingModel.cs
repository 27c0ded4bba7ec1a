/*
 * Product filter configuration: price ranges, attribute filters and variant filters. The last two
 * share one type, and every list starts empty.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class ProductFilterSettingModel
{
	public List<ProductPriceFilterModel> PriceFilters { get; set; } = new List<ProductPriceFilterModel>();

	public List<ProductAttributeFilterModel> AttributeFilters { get; set; } = new List<ProductAttributeFilterModel>();

	public List<ProductAttributeFilterModel> VariantFilters { get; set; } = new List<ProductAttributeFilterModel>();

}
