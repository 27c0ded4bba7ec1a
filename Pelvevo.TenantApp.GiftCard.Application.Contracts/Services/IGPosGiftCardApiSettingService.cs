/*
 * Asynchronous contract that reads and replaces the GPos gift card API configuration, using the
 * same GPosGiftCardApiConfigModel in both directions.
 */
using Pelvevo.TenantApp.GiftCard.GPosModel;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
	public interface IGPosGiftCardApiSettingService : IApplicationService
    {
        Task<GPosGiftCardApiConfigModel> GetAsync();

        Task UpdateAsync(GPosGiftCardApiConfigModel gPosGiftCardConfigModel);
    }
}
