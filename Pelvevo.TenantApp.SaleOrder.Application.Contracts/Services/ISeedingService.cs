/*
 * Contract for seeding module data. The SaleOrderModuleSeedingDto parameter of Seeding is optional
 * and defaults to null; UpdateSeeding takes no input.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ISeedingService : IApplicationService
{
    Task Seeding(SaleOrderModuleSeedingDto saleOrderModuleSeedingDto = default);

    Task UpdateSeeding();
}
