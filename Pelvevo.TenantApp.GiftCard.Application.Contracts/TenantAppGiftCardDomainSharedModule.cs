using Volo.Abp.Modularity;

namespace Pelvevo.TenantApp.GiftCard
{
    /// <summary>
    /// Declares no dependencies or setup; the contracts module depends on it.
    /// </summary>
    public class TenantAppGiftCardDomainSharedModule : AbpModule
    {
    }
}
