/*
 * Names a template and the submitting user for a prefill lookup, and checks that exactly one
 * template identifier and a named user are given.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;
using Common.Logging;

namespace eDocument.Server.Model.Requests
{
	public sealed class GetPrefillDataRequest : ViewerRequest
	{
		public SubmitUser SubmitUser { get; set; }


		//
		// Summary:
		//	[Optional] The customer supplier template version at which to search.
		public Guid TemplateID { get; set; }

		public string FormId { get; set; }

		public Guid TemplateVersionID { get; set; }

		/// <summary>
		/// Marked obsolete with error set to true, so any code that uses these members fails to
		/// compile.
		/// </summary>
		[Obsolete("From 7.0, username is unique and shared among all consumers.", true)]
		public Guid SubscriberConsumerID { get; set; }

		[Obsolete("From 7.0, username is unique and shared among all consumers. Namespace is phased out.", true)]
		public ConsumerShareMode ConsumerShareMode { get; set; }

		/// <summary>
		/// After the base checks, at least one of TemplateID, TemplateVersionID and FormId must be
		/// set, then no more than one, then SubmitUser and its Username. Example: TemplateID and
		/// FormId both set give a count of 2 and the "More than 1 identifier" result.
		/// </summary>
		public override ValidateResult Validate()
		{
			ValidateResult forBase = base.Validate();
			if (!forBase.IsValid)
				return forBase;

			if (this.TemplateID == Guid.Empty && TemplateVersionID == Guid.Empty && string.IsNullOrEmpty(FormId))
				return new ValidateResult(false, "Either TemplateID or TemplateVersionID or ShortName must be supplied.");

			var idExpressionCount = 0;

			if (TemplateID != Guid.Empty)
				idExpressionCount++;
			if (TemplateVersionID != Guid.Empty)
				idExpressionCount++;
			if(!string.IsNullOrEmpty(FormId))
				idExpressionCount++;

			if (idExpressionCount > 1)
				return new ValidateResult(false, "More than 1 identifier set. Specify either TemplateId, TemplateVersionId or ShortName.");
            
			if (SubmitUser == null)
				return new ValidateResult(false, "GetPrefillDataRequest.SubmitUser cannot be null.");

			// Only a null or zero-length name fails; a whitespace-only username passes.
			if (SubmitUser.Username == null || (SubmitUser.Username != null && SubmitUser.Username.Length == 0))
				return new ValidateResult(false, "GetPrefillDataRequest.SubmitUser.Username cannot be null or empty string.");
            
			return new ValidateResult(true, string.Empty);
		}
	}

}
