/*
 * Asynchronous contract for seeding the gift card module. Its settings argument defaults to null,
 * so callers can omit the GPos user name and password.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface ISeedingService : IApplicationService
    {
        Task Seeding(GiftCardModuleSeedingDto giftCardModuleSeedingDto = null);
    }
}
