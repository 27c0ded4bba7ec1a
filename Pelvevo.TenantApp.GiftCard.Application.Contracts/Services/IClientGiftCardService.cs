/*
 * Asynchronous contract that applies a gift card by number and returns its number and balance as a
 * ClientGiftCardDto.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface IClientGiftCardService : IApplicationService
    {
        Task<ClientGiftCardDto> ApplyGiftCardAsync(ClientApplyGiftCardRequestDto clientApplyGiftCardRequestDto);
    }
}
