/*
 * ABP module for the contracts layer. Its DependsOn attribute makes ABP initialise the shared
 * domain module and the DDD application contracts module before this one.
 */
using Volo.Abp.Application;
using Volo.Abp.Modularity;

namespace Pelvevo.TenantApp.GiftCard
{
    [DependsOn(
        typeof(TenantAppGiftCardDomainSharedModule),
        typeof(AbpDddApplicationContractsModule)
    )]
    public class TenantAppGiftCardApplicationContractsModule : AbpModule
    {

    }
}
