/*
 * Asynchronous Apple Wallet contract. It builds pass bytes from a WalletDto, answers pass-version
 * and serial-number queries, registers and unregisters devices by library identifier, and handles
 * wallet updates.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
    public interface IAppleWalletService : IApplicationService
    {
        Task<AppleWalletGetLastPassVersionResponseDto> GetNewPassVersionAsync(AppleWalletGetLastPassVersionDto appleWalletGetLastPassVersionDto);

        Task<byte[]> GeneratePassAsync(WalletDto walletDto);

        Task RegisterDeviceAsync(AppleWalletRegisterDeviceDto appleWalletRegisterDeviceDto);

        Task UnRegisterDeviceAsync(AppleWalletUnRegisterDeviceDto appleWalletUnRegisterDeviceDto);

        Task<AppleSerialNumbersResponseDto> GetSerialNumberAsync(AppleWalletGetSerialNumberDto appleWalletGetSerialNumberDto);

        Task HandleUpdateWalletAsync(WalletDto eventDataWallet);
    }
}
