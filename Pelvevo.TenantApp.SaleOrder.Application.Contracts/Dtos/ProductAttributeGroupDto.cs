/*
 * Plain id and name pair for a product attribute group.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductAttributeGroupDto
{
    public int Id { get; set; }

    public string Name { get; set; }
}
