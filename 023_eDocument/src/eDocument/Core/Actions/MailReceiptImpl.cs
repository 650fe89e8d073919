namespace eDocument.Core.Actions
{
    /// <summary>
    /// Defines the properties than make up a MailReceipt
    /// </summary>
    public class MailReceiptImpl : IMailReceipt
    {
		/// <summary>
		/// Plain data holder for a mail to send. IsHtml tells how Body should be read.
		/// </summary>
		public bool IsFromCustomer
		{
			get;
			set;
		}

	    public string FromAddress { get; set; }

	    public bool IsReceipt { get; set; }

	    public string ToAddress { get; set; }
        public bool IsHtml { get; set; }
        public string Body { get; set; }
        public string Subject { get; set; }

    }
}
