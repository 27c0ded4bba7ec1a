/*
 * Request shapes for applying promotions: one wraps a code around a shared request model, the
 * other carries a menu id, a subtotal, a promotion code and product lines.
 */
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ApplyPromotionRequestDto
{
    public string Code { get; set; }

    public ApplyPromotionRequestModel ApplyPromotionRequest { get; set; }
}

public class ApplyMultiplePromotionRequestDto
{
    public int RestaurantMenuId { get; set; }

    public decimal SubTotalAmount { get; set; }

    public string PromotionCode { get; set; }

    public IEnumerable<ApplyPromotionRequestProductModel> Products { get; set; } =
        new List<ApplyPromotionRequestProductModel>();
}
