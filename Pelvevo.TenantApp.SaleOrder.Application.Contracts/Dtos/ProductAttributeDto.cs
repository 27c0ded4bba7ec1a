/*
 * Plain id and name pair for a product attribute.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductAttributeDto
{
    public int Id { get; set; }

    public string Name { get; set; }
}
