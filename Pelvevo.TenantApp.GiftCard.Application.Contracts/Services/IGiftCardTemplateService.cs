/*
 * Asynchronous contract that returns the gift card templates, each with colors and wallet image
 * file names, as an enumerable.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface IGiftCardTemplateService : IApplicationService
    {
        Task<IEnumerable<GiftCardTemplateDto>> GetListAsync();
    }
}
