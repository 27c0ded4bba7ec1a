/*
 * Asynchronous contract that issues an add-to-wallet URL with an expiry time for a card and
 * template. It also resolves a URL token or a card number to a WalletDto, marks a token as
 * visited, and takes a card number for change notification.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface IWalletService : IApplicationService
    {
        Task<AddToWalletWebUrlDto> GetAddToWalletUrlAsync(CreatedAddToWalletWebUrlDto createdAddToWalletWebUrlDto);

        Task<WalletDto> GetWalletAsync(string urlToken);

        Task UpdateVisitedGiftCardWalletWebUrlAsync(string urlToken);

        Task<WalletDto> GetWalletByGiftCardNumberAsync(string giftCardNumber);

        Task NotiChangedAsync(string giftCardNumber);
    }
}
