/*
 * Application service contract that asynchronously reads an EmailSetting and updates it by taking
 * a whole EmailSetting object.
 */
using MelbeLor.Shared.Settings;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace MelbeLor.Shared.Services;

public interface IEmailSettingService : IApplicationService
{

    Task UpdateAsync(EmailSetting emailSetting);
    Task<EmailSetting> GetAsync();
}
