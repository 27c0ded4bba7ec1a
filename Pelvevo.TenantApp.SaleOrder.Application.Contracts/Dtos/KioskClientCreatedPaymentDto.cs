using Pelvevo.TenantApp.SaleOrder.Enums;
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class KioskClientCreatedPaymentDto
{
    public Guid OrderId { get; set; }
    /// <summary>
    /// PrintByGposApi is the enum's only member and so the default.
    /// </summary>
    public GPosTerminalTransactionPrintModeEnum PrintMode { get; set; }
}

public class ClientCreatedPaymentGiftCardDto
{
    public Guid OrderId { get; set; }
    public string GiftCardNumber { get; set; }
}
