/*
 * One payment line item: product code, description, and decimal quantity, total, discount, tax
 * amount and tax rate.
 */
namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class CreatedPaymentItemApiDto
{
    public string ProductCode { get; set; }
    public string Description { get; set; }
    public decimal Quantity { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal TaxAmount { get; set; }
    public decimal TaxRate { get; set; }
}
