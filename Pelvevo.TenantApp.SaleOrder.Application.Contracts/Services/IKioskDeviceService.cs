/*
 * Contract for managing kiosk devices keyed by Guid. CreateAsync returns a Guid of the same type
 * that GetAsync accepts. UpdateAsync takes only UpdatedKioskDeviceDto, so the target device is
 * identified inside that DTO.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Models;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IKioskDeviceService : IApplicationService
{
    Task<PagedResult<KioskDeviceDto>> SearchAsync(
        SearchKioskDeviceRequestDto searchKioskDeviceRequestDto);

    Task<Guid> CreateAsync(CreatedKioskDeviceDto createKioskDeviceDto);

    Task UpdateAsync(UpdatedKioskDeviceDto updatedKioskDeviceDto);

    Task<KioskDeviceDto> GetAsync(Guid id);
}
