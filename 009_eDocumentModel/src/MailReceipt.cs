/*
 * Defines a customer's mail template with its addresses, receipt, HTML and default flags and a
 * ResponseItems string. Its subject and body for each culture live in MailReceiptContent rows
 * keyed by MailReceiptId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class MailReceipt
    {
        [Key]
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid CustomerId { get; set; }
        public string ToAddress { get; set; }
        public string FromAddress { get; set; }
        public bool IsReceipt { get; set; }
        /// <summary>
        /// True for sender, false for recipient
        /// </summary>
        public bool IsFromCustomer { get; set; }
        public bool IsHtml { get; set; }
        public string ResponseItems { get; set; }
        public bool IsDefault { get; set; }
    }
}
