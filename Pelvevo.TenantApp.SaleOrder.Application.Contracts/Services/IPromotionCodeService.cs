/*
 * Contract for promotion codes keyed by Guid. It covers paged search, creation that returns a
 * Guid, update through UpdatedPromotionCodeDto, and lookup by Guid.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IPromotionCodeService : IApplicationService
{
    Task<PagedResult<PromotionCodeDto>> SearchAsync(
        SearchPromotionCodeRequestDto searchPromotionCodeRequestDto);

    Task<Guid> CreateAsync(CreatePromotionCodeDto createPromotionCodeDto);

    Task UpdateAsync(UpdatedPromotionCodeDto updatedPromotionCodeDto);

    Task<PromotionCodeDto> GetAsync(Guid id);
}
