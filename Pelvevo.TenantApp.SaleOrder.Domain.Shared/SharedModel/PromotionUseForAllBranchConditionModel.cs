/*
 * Promotion condition holding a single UseForAllBranch flag.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class PromotionUseForAllBranchConditionModel : PromotionConditionModel
{
	public bool UseForAllBranch { get; set; }
}
