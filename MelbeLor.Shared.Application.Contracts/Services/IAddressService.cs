/*
 * Application service contract whose single method asynchronously returns CountryModel items.
 */
using MelbeLor.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace MelbeLor.Shared.Services;

public interface IAddressService : IApplicationService
{
    Task<IEnumerable<CountryModel>> GetCountriesAsync();
}
