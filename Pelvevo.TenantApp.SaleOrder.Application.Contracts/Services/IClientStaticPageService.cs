/*
 * Contract for reading one client static page, either by integer id or by name string.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IClientStaticPageService : IApplicationService
{
    Task<ClientStaticPageDto> GetAsync(int id);
    Task<ClientStaticPageDto> GetByName(string name);
}
