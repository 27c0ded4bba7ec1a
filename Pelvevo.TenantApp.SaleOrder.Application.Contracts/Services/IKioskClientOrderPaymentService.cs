/*
 * Contract for kiosk order payments. A general payment and a gift-card payment each take their own
 * DTO, and both return an OrderDto.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IKioskClientOrderPaymentService : IApplicationService
{
    Task<OrderDto> CreatePaymentAsync(KioskClientCreatedPaymentDto kioskClientCreatedPaymentDto);
    Task<OrderDto> CreateGiftCardPaymentAsync(
        ClientCreatedPaymentGiftCardDto clientCreatedPaymentGiftCardDto);
}
