namespace Pelvevo.TenantApp.GiftCard.GPosModel
{
    public class GPosGiftCardApiConfigModel
    {
    }

    /// <summary>
    /// Declares no members; used as the type of a WalletDto property.
    /// </summary>
    public class GPosGiftCardTransactionModel
    {
    }

    public class GPosBusinessModel
    {
    }
}
