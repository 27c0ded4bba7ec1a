/*
 * Contract with one call, CopyOldPos, that takes an int id and returns no result.
 */
namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ISyncOldPosService : IApplicationService
{
    Task CopyOldPos(int id);
}
