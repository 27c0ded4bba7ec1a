/*
 * ABP module with an empty body that only declares the shared domain-shared and DDD
 * application-contracts modules as its dependencies.
 */
using Volo.Abp.Application;
using Volo.Abp.Modularity;

namespace MelbeLor.Shared;

[DependsOn(
    typeof(MelbeLorSharedDomainSharedModule),
    typeof(AbpDddApplicationContractsModule)
)]
public class MelbeLorSharedApplicationContractsModule : AbpModule
{

}
