/*
 * Flat record of one card payment result. It holds the reference and register ids, transaction
 * number, result code, status and message, authorization and serial values, the base, tip, fee and
 * authorized amounts, and card details.
 */
namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class GPosTransactionPaymentModel
{
	public string ReferenceId { get; set; }

	public long RegisterId { get; set; }

	public string TransNo { get; set; }

	public int ResultCode { get; set; }

	public string Status { get; set; }

	public string Message { get; set; }

	public string AuthCode { get; set; }

	public string SerialNo { get; set; }

	public decimal BaseAmount { get; set; }

	public decimal TipAmount { get; set; }

	public decimal FeeAmount { get; set; }

	public decimal AuthorizedAmount { get; set; }

	public string EntryType { get; set; }

	public string CardType { get; set; }

	public string Last4Digits { get; set; }

	public string CardHolder { get; set; }
}
