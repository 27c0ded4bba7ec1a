/*
 * An empty ABP module that other modules can depend on.
 */
using Volo.Abp.Modularity;

namespace MelbeLor.Identity;

public class MelbeLorIdentityDomainSharedModule : AbpModule
{
}
