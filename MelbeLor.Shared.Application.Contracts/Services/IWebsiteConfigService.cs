/*
 * Application service contract that asynchronously gets a WebsiteConfigModel and updates it with a
 * whole model.
 */
using MelbeLor.Shared.Models;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace MelbeLor.Shared.Services;
public interface IWebsiteConfigService : IApplicationService
{
    Task UpdateAsync(WebsiteConfigModel websiteConfigDto);

    Task<WebsiteConfigModel> GetAsync();
}
