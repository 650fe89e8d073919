/*
 * Holds the subject and body of one mail receipt for one culture, linked to it by MailReceiptId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class MailReceiptContent
    {
        [Key]
        public Guid Id { get; set; }
        public Guid MailReceiptId { get; set; }
        public string Culture { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
