/*
 * Kitchen and customer printer IP lists. Each side has per-product and per-category maps keyed by
 * int id, plus a default list, and GetAllPrinter merges all six sources into one sequence without
 * duplicates.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PrinterSettingModel
{
	public Dictionary<int, List<string>> ProductKitchenPrinterIps { get; set; } = new Dictionary<int, List<string>>();

	public Dictionary<int, List<string>> CategoryKitchenPrinterIps { get; set; } = new Dictionary<int, List<string>>();

	public List<string> DefaultKitchenPrinterIps { get; set; } = new List<string>();

	public List<string> DefaultCustomerPrinterIps { get; set; } = new List<string>();

	public Dictionary<int, List<string>> ProductCustomerPrinterIps { get; set; } = new Dictionary<int, List<string>>();

	public Dictionary<int, List<string>> CategoryCustomerPrinterIps { get; set; } = new Dictionary<int, List<string>>();

	/// <summary>
	/// Builds a list from all six sources first and then applies Distinct. An IP listed for both
	/// kitchen and customer printing, or under several ids, appears once. Matching uses exact,
	/// case-sensitive string equality.
	/// </summary>
	public IEnumerable<string> GetAllPrinter()
	{
		var list = ProductKitchenPrinterIps.SelectMany((KeyValuePair<int, List<string>> m) => m.Value).ToList();
		list.AddRange(CategoryKitchenPrinterIps.SelectMany((KeyValuePair<int, List<string>> m) => m.Value));
		list.AddRange(DefaultKitchenPrinterIps);
		list.AddRange(DefaultCustomerPrinterIps);
		list.AddRange(ProductCustomerPrinterIps.SelectMany((KeyValuePair<int, List<string>> m) => m.Value));
		list.AddRange(CategoryCustomerPrinterIps.SelectMany((KeyValuePair<int, List<string>> m) => m.Value));
		return list.Distinct();
	}
}
