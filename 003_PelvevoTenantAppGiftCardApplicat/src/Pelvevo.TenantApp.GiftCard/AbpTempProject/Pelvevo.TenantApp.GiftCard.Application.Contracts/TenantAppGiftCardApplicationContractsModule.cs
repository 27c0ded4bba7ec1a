using Volo.Abp.Application;
using Volo.Abp.Modularity;
using Volo.Abp.Application.Dtos;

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
