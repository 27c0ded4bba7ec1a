/*
 * Contract with one call that imports products, given a menu name and a file name.
 */
namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IProductCatalogImporterService : IApplicationService
{
    Task ImportProduct(string menuName, string fileName);
}
