/*
 * Names a template and a subscriber consumer; after the base ViewerRequest checks, Validate
 * rejects either one when it is Guid.Empty.
 */
using System;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    public sealed class GetSubscriptionContextRequest : ViewerRequest
    {
        public Guid TemplateID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        /// <summary>
        /// Validate does not read this flag.
        /// </summary>
        public bool IgnoreSubscriptionValidation { get; set; }

		public override ValidateResult Validate()
		{
			ValidateResult forBase = base.Validate();
			if (!forBase.IsValid)
				return forBase;
            if (this.TemplateID == Guid.Empty)
				return new ValidateResult(false, "GetSubscriptionContextRequest.TemplateID cannot be Guid.Empty.");
            if (this.SubscriberConsumerID == Guid.Empty)
                return new ValidateResult(false, "GetSubscriptionContextRequest.SubscriberConsumerID cannot be Guid.Empty.");
			return new ValidateResult(true, string.Empty);
		}
	}
}
