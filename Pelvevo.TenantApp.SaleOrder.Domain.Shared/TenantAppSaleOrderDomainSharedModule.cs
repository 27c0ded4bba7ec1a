/*
 * ABP module for the shared sale order domain; it depends on localization and configures no
 * services of its own.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Pelvevo.TenantApp.SaleOrder;

[DependsOn(
    typeof(AbpLocalizationModule)
)]
public class TenantAppSaleOrderDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
    }
}
