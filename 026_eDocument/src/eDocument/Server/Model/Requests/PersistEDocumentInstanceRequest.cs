using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Requests
{
	/// <summary>
	/// Base class for sending a request to save CoreModel to database
	/// </summary>
	public abstract class PersistEDocumentInstanceRequest : ViewerRequest
	{
		public string Meta { get; set; }

		public bool IgnoreSubmitUser { get; set; }

		public string QueryString { get; set; }

		// Set by the API (001 InstancesBaseController.CreatePersistRequest) when it builds the request.
		public DateTime CreatedOn { get; set; }

		/// <summary>
		///		If set, the new instance is NOT owned by the username supplied in the SubmitUser. Instead, it is owned by the consumer it is shared with.
		///		This means that any consumer that knows about the instance (supplying the username directly in request) can Subscribe to it through the viewer.
		/// </summary>
		public Guid SubscriberConsumerID { get; set; }

		/// <summary>
		/// The id of a template version to which an Xtra form has uploaded this instance.
		/// It always refers to the current non-draft version.
		/// </summary>
		public Guid eDocumentTemplateVersionID { get; set; }

		/// <summary>
		/// An 8-char alphanumeric id of a template version where the instance is downloaded from.
		/// It always refers to the current non-draft version.
		/// </summary>
		public string FormId { get; set; }

		/// <summary>
		/// [Optional] If the <see cref="SubmitUser" /> has more than 1 port matching the <see cref="eDocumentTemplateVersionID"/>, the server will pick a specific
		/// port index if specified; otherwise, it will pick the first port that's found.
		/// </summary>
		public int PathIndex { get; set; }

		/// <summary>
		/// [Optional] This can vary depending on usage context.
		/// </summary>
		public int SectionIndex { get; set; }

		/// <summary>
		/// Represents the list of all users who downloaded the template version <see cref="eDocumentTemplateVersionID" /> and filled
		/// the selected section denoted by the section's start port index <see cref="SectionIndex" /> which is modified as the following:
		/// 
		/// The process will join the PersistEDocumentInstance.Model.DeliveryKey set along side the following variables to determine the request's identity:
		/// - Composite key: <see cref="eDocumentTemplateVersionID"/> - <see cref="SectionIndex"/>
		/// - <see cref="SubmitUser" /> >> Only peers who've downloaded documents are considered.
		/// </summary>
		public string ReferenceNumber { get; set; }

		public SubmitUser SubmitUser { get; set; }

		public Guid eDocumentInstanceID { get; set; }

		/// <summary>
		/// The CoreModel's XML, as the viewer (028) sends it over SOAP; the API passes the model itself in Model.
		/// </summary>
		public string ModelXml { get; set; }

        // In case of saving, model is tied to a partially populated database message (date and some reference numbers might be missing etc).
        // In case of submit, model is tied to a composite of the saved instance and content that's included in the submit request and attachments.
        // Hence the resulting database message is regarded as a finished message.
        [System.Xml.Serialization.XmlIgnore]
        public ICoreModel Model { get; set; }

		/// <summary>
		/// If this instance should be shared with a consumer, specify the mode how the submit user wants to handle external references from the viewer consumer.
		/// </summary>
		public ConsumerShareMode ConsumerShareMode { get; set; }

		/// <summary>
		/// An id that the viewer consumer wants to fetch the instance with. 
		/// </summary>
		public string ExternalReferenceId { get; set; }

		/// <summary>
		/// If set by the XForm, and if the document is submitted (save request not possible AFAIK), Server, if any approprite flowrule is found,
		/// will invoke Server.Process(Submit) with Core.Model hydrated with it (and workflowActions). Viewer is ignorant of this feature.
		/// </summary>
		public string WorkflowFlowruleName { get; set; }

		/// <summary>
		/// Besides checking, this method overwrites the request's ids, ReferenceNumber and FormId
		/// with the values from Model, so callers see the model's values after a successful call.
		/// </summary>
		public override ValidateResult Validate()
		{
			var validationResultForBase = base.Validate();

			if (!validationResultForBase.IsValid)
				return validationResultForBase;

			// A null SubmitUser passes; only a SubmitUser with a null or empty Username is
			// rejected, and only when IgnoreSubmitUser is false.
			if (!IgnoreSubmitUser)
				// Sicherheit! User is stored in table for records.
				if (SubmitUser != null)
					if (SubmitUser.Username == null || (SubmitUser.Username != null && SubmitUser.Username.Length == 0))
						return new ValidateResult(false, "PersistEDocumentInstanceRequest.SubmitUser is supplied, but a Username for the SubmitUser is missing. Avoid sending the SubmitUser, or give the SubmitUser a Username.");

			// Over SOAP the model comes as ModelXml.
			if (Model == null && !string.IsNullOrEmpty(ModelXml))
				Model = new CoreModel().LoadXml(ModelXml);

			// Model must be checked before any of the comparisons below, which all dereference it.
			if (Model == null)
				return new ValidateResult(false, "PersistEDocumentInstanceRequest.Model is missing.");

			#region Validate Guids

			// A request id is only compared when it is set; an empty request id silently takes the
			// model's id on the next line.
			if (eDocumentInstanceID != Guid.Empty && Model.eDocumentInstanceID != eDocumentInstanceID)
				return new ValidateResult(false, String.Format("PersistEDocumentInstanceRequest.ModelXml.eDocumentInstanceID [{0}] does not match PersistEDocumentInstanceRequest.eDocumentInstanceID [{1}].", Model.eDocumentInstanceID, eDocumentInstanceID));

			eDocumentInstanceID = Model.eDocumentInstanceID;

			if (eDocumentTemplateVersionID != Guid.Empty && Model.eDocumentTemplateVersionID != eDocumentTemplateVersionID)
				return new ValidateResult(false, String.Format("PersistEDocumentInstanceRequest.ModelXml.eDocumentTemplateVersionID [{0}] does not match PersistEDocumentInstanceRequest.eDocumentTemplateVersionID [{1}].", Model.eDocumentTemplateVersionID, eDocumentTemplateVersionID));
			#endregion
			eDocumentTemplateVersionID = Model.eDocumentTemplateVersionID;

			#region Set ReferenceNumber
			// ReferenceNumber follows the same rule as the ids: if given it must equal the
			// model's, otherwise the model's value is copied in, even when that is null.
			if (!string.IsNullOrEmpty(ReferenceNumber) && Model.ReferenceNumber != ReferenceNumber)
				return new ValidateResult(false, String.Format("PersistEDocumentInstanceRequest.ModelXml.ReferenceNumber [{0}] does not match PersistEDocumentInstanceRequest.ReferenceNumber [{1}].", Model.ReferenceNumber, ReferenceNumber));

			ReferenceNumber = Model.ReferenceNumber;
			#endregion

			if (!string.IsNullOrEmpty(FormId) && Model.FormId != FormId)
				return new ValidateResult(false, String.Format("PersistEDocumentInstanceRequest.ModelXml.FormID [{0}] does not match PersistEDocumentInstanceRequest.FormID [{1}].", Model.FormId, FormId));

			FormId = Model.FormId;

			// Runs after the copies from Model, so it tests the model's values: e.g. a model with
			// an empty version id and no FormId fails here.
			if (eDocumentTemplateVersionID == System.Guid.Empty && string.IsNullOrEmpty(FormId))
				return new ValidateResult(false, "PersistEDocumentInstanceRequest.eDocumentTemplateVersionID cannot be Guid.Empty and FormId omitted. Specify either.");

			// Also checked after the copy, so an empty ReferenceNumber on the model fails even if
			// the request never set one.
			if (ReferenceNumber == null || (ReferenceNumber != null && ReferenceNumber.Length == 0))
				return new ValidateResult(false, "PersistEDocumentInstanceRequest.ReferenceNumber cannot be null or empty string.");
			
			return new ValidateResult(true, string.Empty);
		}

		[System.Xml.Serialization.XmlIgnore]
		public ApiUser ApiUser { get; set; }
	}
}
