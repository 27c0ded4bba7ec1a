/*
 * Contract for the kiosk app setting, read and written as one KioskAppSettingModel with no id
 * parameter. CheckKioskPasscodeAsync takes a passcode string and returns a ClientKioskPasscodeDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IKioskSettingService : IApplicationService
{
    Task UpdateAsync(KioskAppSettingModel kioskAppSettingModel);

    Task<KioskAppSettingModel> GetAsync();

    Task<ClientKioskPasscodeDto> CheckKioskPasscodeAsync(string passcode);
}
