/*
 * Relative paths for the gift card service, built by appending segments to the shared client
 * prefix.
 */
namespace WelteVel.Constants;
public struct GiftCardApiEndpoints
{
    public const string ClientApiV1 = "/api/v1/clients";
    public const string GiftCardApi = ClientApiV1 + "/gift_cards";
    public const string GiftCardApiApplyCard = ClientApiV1 + "/gift_cards/apply_card";
}
