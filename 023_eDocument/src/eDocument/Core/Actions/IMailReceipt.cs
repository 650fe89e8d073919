/*
 * Settable mail fields: sender and recipient addresses, subject, body, plus HTML, receipt and
 * customer flags.
 */
namespace eDocument.Core.Actions
{
	public interface IMailReceipt
	{
		bool IsFromCustomer { get; set; }
		string FromAddress { get; set; }
		bool IsReceipt { get; set; }
		string ToAddress { get; set; }
		bool IsHtml { get; set; }
		string Body { get; set; }
		string Subject { get; set; }
	}
}
