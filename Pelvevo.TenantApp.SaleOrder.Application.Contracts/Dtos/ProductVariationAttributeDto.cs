namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductVariationAttributeDto
{
    /// <summary>
    /// Free-text value; the type carries no other member.
    /// </summary>
    public string ManualValue { get; set; }
}
