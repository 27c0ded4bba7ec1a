/*
 * Application service contract that gets and updates a SystemConfigModel and separately lists time
 * zones as TimeZoneModel items, all asynchronously.
 */
using Volo.Abp.Application.Services;
using MelbeLor.Shared.Models;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace MelbeLor.Shared.Services;
public interface ISystemConfigService : IApplicationService
{
    Task UpdateAsync(SystemConfigModel websiteConfigDto);

    Task<SystemConfigModel> GetAsync();
    Task<IEnumerable<TimeZoneModel>> GetTimeZonesAsync();
}
