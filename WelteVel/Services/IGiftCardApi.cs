/*
 * Refit client whose single call posts a gift card request and returns the resulting card.
 */
using Pelvevo.TenantApp.GiftCard.Dtos;
using Refit;
namespace WelteVel.Services;


public interface IGiftCardApi
{

    [Headers("IsGiftCard: true")]
    [Post(WelteVel.Constants.GiftCardApiEndpoints.GiftCardApiApplyCard)]
    Task<ClientGiftCardDto> ApplyGiftCardAsync([Body] ClientApplyGiftCardRequestDto clientApplyGiftCardDto);
}
