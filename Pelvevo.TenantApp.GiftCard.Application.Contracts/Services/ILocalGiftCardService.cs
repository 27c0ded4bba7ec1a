/*
 * Asynchronous contract for locally held gift cards. It records a payment with an amount and a
 * tip, looks a card up by number, and refunds an amount against a card with a reference id.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelvevo.TenantApp.GiftCard.Services
{
	public interface ILocalGiftCardService : IApplicationService
	{
		Task CreateGiftCardPaymentAsync(CreatedGiftCardPaymentDto createdGiftCardPaymentDto);

		Task<LocalGiftCardDto> GetGiftCardAsync(string giftCardNumber);

		Task Refund(RefundGiftCardPaymentDto refundGiftCardPaymentDto);
    }
}
