/*
 * Carries a document to preview and the viewer to show it in, and checks both after the base
 * Request checks pass.
 */
using eDocument.Core.Web;
using System;

namespace eDocument.Server.Model.Requests.DesignerService
{
    public class PreviewRequest : Request
    {
        public string ViewerUrl { get; set; }
        public Guid ViewerId { get; set; }
        public byte[] Document { get; set; }
        public string DocumentJson { get; set; }
        public string CoreModel { get; set; }
        public int ForwardValidationMode { get; set; } // ValidationCommand enum index
        public int BackwardValidationMode { get; set; } // ValidationCommand enum index
        public Resource[] Resources { get; set; }

        public bool SkipViewerUrlValidation { get; set; }

        /// <summary>
        /// For example a test or a production endpoint name
        /// </summary>
        public string EndpointName { get; set; }

		/// <summary>
		/// Requires a non-empty Document or a non-empty DocumentJson; either one is enough and both
		/// are allowed. Unless SkipViewerUrlValidation is set, it also requires a ViewerId or a
		/// ViewerUrl. Example: an empty Document, DocumentJson "{}" and a set ViewerId pass.
		/// </summary>
		public override ValidateResult Validate()
		{
			var validationResultForBase = base.Validate();

			if (!validationResultForBase.IsValid)
				return validationResultForBase;

			// A zero-length array counts as no document.
			var hasDocument = this.Document != null && this.Document.Length > 0;
			var hasDocumentJson = !string.IsNullOrEmpty(this.DocumentJson);
			if (!hasDocument && !hasDocumentJson)
				return new ValidateResult(false, "PreviewRequest.Document and DocumentJson cannot be null. Supply either.");

			if (!this.SkipViewerUrlValidation)
			{
				if (this.ViewerId == System.Guid.Empty && string.IsNullOrEmpty(this.ViewerUrl))
					return new ValidateResult(false, "Neither PreviewRequest.ViewerUrl nor PreviewRequest.ViewerId is specified.");
			}

			return new ValidateResult(true, string.Empty);
		}
	}
}
