/*
 * Holds three feature names as string constants, spaces included.
 */
namespace MelbeLor.Shared.Constants;

public struct FeatureConst
{
    public const string GiftCard = "Gift Card";

    public const string WebOrder = "Web Order";

    public const string Reservation = "Reservation";
}
