/*
 * Plain data-transfer classes with settable properties and no behavior, carrying gift card
 * numbers, balances, payment and refund amounts, template styling, add-to-wallet links and Apple
 * Wallet device fields between callers and the gift card services. WalletDto gathers a gift card
 * id, two GPos model objects, a template and a last-updated time into the single object that the
 * Apple and Google wallet service methods accept. Only AppleSerialNumbersResponseDto initialises a
 * member. Every other reference property stays null until a caller sets it.
 */
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.GiftCard.Dtos
{
    public class ClientGiftCardDto
    {
        public string GiftCardNumber { get; set; }
        public decimal Balance { get; set; }
    }

    public class ClientApplyGiftCardRequestDto
    {
        public string GiftCardNumber { get; set; }
    }

    public class GiftCardModuleSeedingDto
    {
        public string GPosGiftCardUserName { get; set; }

        public string GPosGiftCardPassword { get; set; }
    }

    public class GiftCardTemplateDto
    {
        public string TemplateCode { get; set; }

        public string Category { get; set; }

        public string BgColor { get; set; }

        public string LabelColor { get; set; }

        public string TextColor { get; set; }

        /// <summary>
        /// The three Apple Wallet image properties are annotated as nullable, unlike
        /// GoogleWalletImageFile, so a template may leave them unset.
        /// </summary>
        public string? AppleWalletImageFile { get; set; }

        public string? AppleWallet2XImageFile { get; set; }

        public string? AppleWallet3XImageFile { get; set; }

        public string GoogleWalletImageFile { get; set; }
    }

    public class AddToWalletWebUrlDto
    {
        public string Url { get; set; }

        /// <summary>
        /// A plain DateTime with no kind enforced here, so whoever fills it decides whether the
        /// time is local or UTC.
        /// </summary>
        public DateTime ExpiredTime { get; set; }
    }

    public class CreatedAddToWalletWebUrlDto
    {
        public string GiftCardNumber { get; set; }
        public string TemplateCode { get; set; }
    }

    public class LocalGiftCardDto
    {
        public string CardNumber { get; set; }

        public decimal Balance { get; set; }
    }

    public class WalletDto
    {
        public Guid PelvevoGiftCardId { get; set; }

        public GPosModel.GPosGiftCardTransactionModel GPosGiftCardTransaction { get; set; }

        public GPosModel.GPosBusinessModel GPosBusiness { get; set; }

        public GiftCardTemplateDto GiftCardTemplateDto { get; set; }
        public DateTime GiftCardLastUpdatedTime { get; set; }
    }

    public class CreatedGiftCardPaymentDto
    {
        public string CardNumber { get; set; }

        public decimal Amount { get; set; }

        public decimal TipAmount { get; set; }

        public string ReferenceId { get; set; }
    }


    public class RefundGiftCardPaymentDto
    {
		public string CustomerName { get; set; }

        public string CardNumber { get; set; }

        public decimal Amount { get; set; }

        public string ReferenceId { get; set; }
    }


    public class AppleWalletRegisterDeviceDto
    {
        public string DeviceLibraryIdentifier { get; set; }

        public string PassTypeIdentifier { get; set; }

        public string SerialNumber { get; set; }

        public string PushToken { get; set; }
    }

    public class AppleWalletUnRegisterDeviceDto
    {
        public string DeviceLibraryIdentifier { get; set; }

        public string PassTypeIdentifier { get; set; }

        public string SerialNumber { get; set; }
    }

    public class AppleWalletGetLastPassVersionDto
    {
        public string PassTypeIdentifier { get; set; }

        public string SerialNumber { get; set; }
    }

    public class AppleWalletGetLastPassVersionResponseDto
    {
        /// <summary>
        /// Holds the pass as raw bytes, the same shape that IAppleWalletService.GeneratePassAsync
        /// returns.
        /// </summary>
        public byte[] NewPass { get; set; }

        public DateTime LastUpdatedTime { get; set; }
    }

    public class AppleWalletGetSerialNumberDto
    {
        public string DeviceLibraryIdentifier { get; set; }

        public string PassTypeIdentifier { get; set; }

        public DateTime PassesUpdatedSince { get; set; }
    }

    public class AppleSerialNumbersResponseDto
    {
        /// <summary>
        /// This is text, while the request's PassesUpdatedSince is a DateTime, so the value has to
        /// be formatted when the response is built.
        /// </summary>
        public string LastUpdated { get; set; }

        /// <summary>
        /// Starts as an empty list, so a response with no serial numbers carries an empty
        /// collection rather than null, unless null is assigned.
        /// </summary>
        public List<string> SerialNumbers { get; set; } = new List<string>();
    }
}
