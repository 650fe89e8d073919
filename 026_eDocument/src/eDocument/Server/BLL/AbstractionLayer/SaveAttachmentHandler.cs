using eDocument.Core.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Common;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using System.Diagnostics;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Server-side handler for saving attachments
	/// </summary>
	internal sealed class SaveAttachmentHandler : Handler<SaveAttachmentRequest, SaveAttachmentResponse>
	{
		/// <summary>
		/// Processes the request
		/// </summary>
		/// <param name="request">SaveAttachmentRequest</param>
		/// <returns>SaveAttachmentResponse</returns>
		public override SaveAttachmentResponse Process(SaveAttachmentRequest request)
		{
			bool isDelete = request.Base64Binary == null || request.Base64Binary.Length == 0;

			// A saved instance's attachments are its customer's (or that of a customer the consumer made);
			// a form not saved yet has no instance row.
			var instance = ServiceLocator.Resolve<IInstanceRepository>().Get(request.eDocumentInstanceID);
			if (instance != null)
			{
				var access = InstanceAccessHelper.ConsumerHasAccess(instance, Consumer.Id, instance.CustomerId);
				if (!access) return Fail(access.Resource, access.Args);
			}

			var repository = new AttachmentRepository();

			if (isDelete)
			{
				// clear the attachment field in the core model
				var coreModelRepository = ServiceLocator.Resolve<ICoreModelRepository>();
				ICoreModel coreModel = coreModelRepository.GetCoreModelAsObject(request.eDocumentInstanceID, ApplyTasks.None);
				if (coreModel != null)
				{
					coreModel.SetField((string)new FieldIdentificator(request.AttachmentID), (string)null, false);
					coreModelRepository.SaveCoreModel(coreModel, request.eDocumentInstanceID);
				}
				repository.DeleteBase64(request.eDocumentInstanceID, request.AttachmentID, request.IsMultiFile);
				Success();
				Response.Message = string.Empty;
			}
			else
			{
				repository.SetBinaryAsBase64(request.eDocumentInstanceID, request.AttachmentID, request.Base64Binary);
				Success();
			}

			return Response;
		}
	}
}
