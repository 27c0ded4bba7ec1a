/*
 * Promotion condition carrying a list of branch ids, empty by default.
 */
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionApplyBranchesConditionModel : PromotionConditionModel
{
	public List<int> ApplyBranches { get; set; } = new List<int>();


}
