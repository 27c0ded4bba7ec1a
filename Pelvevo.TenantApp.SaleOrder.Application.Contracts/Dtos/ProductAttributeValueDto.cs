/*
 * Id and string value of one product attribute value.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ProductAttributeValueDto
{
    public int Id { get; set; }

    public string Value { get; set; }
}
