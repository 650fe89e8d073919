using eDocument.Core.Web;
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Requests.DesignerService
{
    /// <summary>
    ///		Publishes a template only. Resources may or may not be published.
    /// </summary>
    public class PublishTemplateRequest : PublishVersionRequest
    {
        //
        // Summary:
        //		[Required]. Category indicates what type of template the request has.
        public eDocumentTemplateCategory Category { get; set; }

        /// <see cref="eDocumentTemplate.Name"/>
        public string Name { get; set; }

        /// <summary>
        /// The fields from here down are not checked by Validate and pass through as given.
        /// </summary>
        public string InstanceName { get; set; }

        public string FormID { get; set; }

        public string ShortName { get; set; }
        
        public Guid? BoxId { get; set; }

        public string TemplateComment { get; set; }

        /// <summary>
        /// Just convenience AFAIK. Not really sure if it is used.
        /// </summary>
        public bool IsPublished { get; set; }

        /// <summary>
        ///		Fore validation.
        /// </summary>
        public ValidationModes ForwardValidationMode { get; set; }

        /// <summary>
        ///		Back validation.
        /// </summary>
        public ValidationModes BackwardValidationMode { get; set; }

        public Int32? SecurityLevel { get; set; }

        /// <summary>
        /// If this flag is set, saved instances will be updated to current version.
        /// </summary>
        public bool UpdateSavedToCurrentVersion { get; set; }
        
        public Guid? DeviceId { get; set; }

		public Guid? ParentTemplateId { get; set; }
        
        public Int32 Visibility { get; set; }
        
        public DateTime? StartDate { get; set; }
        
        public DateTime? ExpiresDate { get; set; }

        public Guid? XftId { get; set; }

		/// <summary>
		/// Runs the version and resource checks first, then requires a non-empty Name.
		/// </summary>
		public override ValidateResult Validate()
		{
			var validationResultForBase = base.Validate();

			if (!validationResultForBase.IsValid)
				return validationResultForBase;

			if (string.IsNullOrEmpty(Name))
				return new ValidateResult(false, "PublishTemplateRequest.Name cannot be null or empty string.");
			// Category is only rejected when it compares equal to null.
			if (this.Category == null)
				return new ValidateResult(false, "PublishTemplateRequest.Category cannot be null.");

			return new ValidateResult(true, string.Empty);
		}
	}
}
