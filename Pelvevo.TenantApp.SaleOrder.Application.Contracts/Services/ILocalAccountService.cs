/*
 * Contract for local admin accounts. Getting a token, returned as LoginResponseDto, and switching
 * accounts both identify the account by an email string. Creating an account takes
 * CreatedLocalAdminAccountDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Identity.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface ILocalAccountService : IApplicationService
{
    Task<LoginResponseDto> GetAdminAccountToken(string email);

    Task ChangeToAdminAccount(string email);

    Task CreateAdminAccount(CreatedLocalAdminAccountDto createdLocalAdminAccountDto);
}
