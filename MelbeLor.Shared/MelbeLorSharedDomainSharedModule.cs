/*
 * Empty ABP module that lets this assembly join ABP's module system.
 */
using Volo.Abp.Modularity;

namespace MelbeLor.Shared;

public class MelbeLorSharedDomainSharedModule : AbpModule
{
}
