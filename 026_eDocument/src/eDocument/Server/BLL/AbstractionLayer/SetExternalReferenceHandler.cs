/// <summary>
/// SetExternalReferenceHandler.
/// </summary>

using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Allows the Consumer to submit the "external reference".
	/// Referring to eDocument concepts the "external reference" refers to eDocumentInstance.ExternalReferenceID which is a field provided by
	/// the underlying SQL DB for purpose of having application logic implement an external reference for a eDocumentInstance.
	/// 
	/// Authorization/Authentication:
	/// - validate that the Consumer has permissions to manipulate the given eDocumentInstance.
	/// Limitations:
	/// - Overwrites the external reference value if a value exists.
	/// </summary>
	internal class SetExternalReferenceHandler : Handler<SetExternalReferenceRequest, SetExternalReferenceResponse>
	{
		private readonly IInstanceRepository _instanceRepository;
		private readonly IConsumerRepository _consumerRepository;

		/// <summary>
		/// Both repositories are injected, so authentication, instance lookup and the final update
		/// all go through the instances passed in here.
		/// </summary>
		public SetExternalReferenceHandler(IInstanceRepository instanceRepository, IConsumerRepository consumerRepository)
		{
			_instanceRepository = instanceRepository;
			_consumerRepository = consumerRepository;
		}
		/// <summary>
		/// Processes the request.
		/// </summary>
		/// <param name="request">SetExternalReferenceRequest</param>
		/// <returns>SetExternalReferenceResponse</returns>
		public override SetExternalReferenceResponse Process(SetExternalReferenceRequest request)
		{
			// Order matters: the caller is authenticated, then the instance is loaded by id or
			// reference number into Instance, and only then is the subscriber consumer authorized;
			// each failing step returns Response at once.
			if (!AuthenticateConsumer(request, _consumerRepository))
				return Response;

			if (!GetInstance(new GetInstanceRequest { InstanceID = request.InstanceID, ReferenceNumber = request.ReferenceNumber }, _instanceRepository))
				return Response;

			if (!AuthorizeConsumer(request.SubscriberConsumerID))
				return Response;

			// Any existing ExternalReferenceId is overwritten without comparison, and the change
			// is persisted through the injected repository before success is reported.
			Instance.ExternalReferenceId = request.ExternalReferenceID;
			_instanceRepository.Update(Instance);
			Success();

			return Response;
		}
	}
}
