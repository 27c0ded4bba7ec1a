// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
namespace Volo.Abp.Application.Services;

public interface IApplicationService
{
}
