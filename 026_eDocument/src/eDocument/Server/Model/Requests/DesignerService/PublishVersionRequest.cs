using eDocument.Core.Web;
using System;

namespace eDocument.Server.Model.Requests.DesignerService
{
	/// <summary>
	///		Publishes a version of a template only, not standalone resources. The template being published might optionally have resources.
	/// </summary>
	public class PublishVersionRequest : PublishResourcesRequest
	{
		public string VersionComment { get; set; }

		public DateTime? PublishDate { get; set; }

		#region Document or FormJson
		private byte[] document;
		/// <summary>
		///		[Deprecated(8.0)]. Document is legacy serialization format for XForms and replaced by FormJson in current and future implementations.
		/// </summary>
		public byte[] Document
		{
			get { return this.document; }
			set { this.document = value; }
		}
        
		public string FormJson { get; set; }
		#endregion

		public bool SetAsCurrentVersion { get; set; }

		/// <summary>
		/// Runs TemplateId and resource checks before the content checks below.
		/// </summary>
		public override ValidateResult Validate()
		{
			var validationResultForBase = base.Validate();

			if (!validationResultForBase.IsValid)
				return validationResultForBase;

			var isXfString = this.document != null && this.document.Length > 0;
			var isXfJsonString = !string.IsNullOrWhiteSpace(this.FormJson);
			// A copy request returns valid before the content check, so it may carry neither
			// Document nor FormJson.
			var isCopy = this.CopyTemplateVersionId != null;

			if (isCopy)
				return new ValidateResult(true, string.Empty);

			// Exactly one of Document or FormJson is required; a whitespace-only FormJson counts
			// as absent.
			if (!isXfString && !isXfJsonString)
				return new ValidateResult(false, "Neither Document nor FormJson supplied. Supply either.");
			else if(isXfString && isXfJsonString)
				return new ValidateResult(false, "Either Document or FormJson must be supplied. Don't supply both.");

			return new ValidateResult(true, string.Empty);
		}




		/// <remarks>
		///		When calling CopyTemplate, you can specify which template version you want to copy. This property can only be set when calling Server.PublishVersion(..)
		/// </remarks>
		public Guid? CopyTemplateVersionId { get; set; }

		/// <remarks>
		///		Only relevant when calling Server.PublishVersion(..). When calling CopyTemplateVersion(..) draft flag follows source version.
		/// </remarks>
		public bool IsDraft { get; set; }
	}
}
