using eDocument.Core.Web;
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Requests.DesignerService
{
	public class PublishResourcesRequest : Request
	{
		public Resource[] Resources { get; set; }


		private Guid _templateId;
		/// <summary>
		///		Resources are templates in themselves and can be published if user has required access to a template. TemplateID is the parent in which the resource is put inside under the checkIn operation.
		/// </summary>
		public Guid TemplateId
		{
			get { return _templateId; }
			set { _templateId = value; }
		}

		public Guid VersionId { get; set; }

		/// <summary>
		/// TemplateId must be set; each resource is then validated in order and the first failure
		/// is returned. A null or empty Resources array passes.
		/// </summary>
		public override ValidateResult Validate()
		{
			var validationResultForBase = base.Validate();

			if (!validationResultForBase.IsValid)
				return validationResultForBase;

            // Reads the backing field directly; it holds the same value as TemplateId.
            if (this._templateId == Guid.Empty)
				return new ValidateResult(false, "PublishResourcesRequest.TemplateId cannot be Guid.Empty");
			// This service does not require session information, cause consumers can be served through this service.

			if (this.Resources != null && this.Resources.Length > 0)
				foreach (var resource in this.Resources)
				{
					validationResultForBase = resource.Validate();
					if (!validationResultForBase.IsValid)
						return validationResultForBase;
				} 

			return new ValidateResult(true, string.Empty);
		}
	}
}
