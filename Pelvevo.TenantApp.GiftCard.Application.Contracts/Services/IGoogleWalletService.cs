/*
 * Asynchronous Google Wallet contract that produces an add-to-wallet URL string from a WalletDto
 * and handles updates for that wallet.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface IGoogleWalletService : IApplicationService
    {
        Task<string> GetAddToWalletUrlAsync(WalletDto walletDto);

        Task HandleUpdateWalletAsync(WalletDto walletDto);
    }
}
