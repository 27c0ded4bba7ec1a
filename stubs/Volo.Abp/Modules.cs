// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Localization
{
    /// <summary>
    /// Configures nothing here, unlike ABP's module, which sets up localization services.
    /// </summary>
    public class AbpLocalizationModule : AbpModule
    {
    }
}
