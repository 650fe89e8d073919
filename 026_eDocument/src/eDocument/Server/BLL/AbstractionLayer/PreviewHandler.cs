/*
 * Stores an uploaded form as a preview row with a fresh id and writes any culture resources and
 * core model to files named after that id. It answers with the id and, when a viewer was
 * validated, a viewer URL for that preview. Viewer validation runs first and can be skipped by the
 * request; when it runs, the viewer must exist and belong either to the caller or to
 * DynamicProcessCreator.SystemConsumerId. GetEDocumentPreviewUrl builds the URL from the viewer's
 * URL template by filling placeholders or by appending query parameters.
 */
using eDocument.Server.BLL;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Common;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Server-side handler for saving a preview in the "DesignerService" scenario.
	/// </summary>
	internal sealed class PreviewHandler : Handler<PreviewRequest, PreviewResponse>
	{
		/// <summary>
		/// Processes the request
		/// </summary>
		/// <param name="request">PreviewRequest</param>
		/// <returns>PreviewResponse</returns>
		public override PreviewResponse Process(PreviewRequest request)
		{
			Viewer viewer = null;

            if(!request.SkipViewerUrlValidation)
            {
				//validate the viewer
				using(var context = new PriroroContext())
				{
					// A non-empty ViewerId wins over ViewerUrl; SingleOrDefault returns null when
					// nothing matches and throws when more than one viewer matches.
					if(request.ViewerId != Guid.Empty)
						viewer = context.Viewers.SingleOrDefault(v => v.Id == request.ViewerId);
					else
						viewer = context.Viewers.SingleOrDefault(v => v.Url == request.ViewerUrl);
				}
				
				if(viewer == null)
					return FailFormat("Viewer with given ID/Url does not exist: {0}", request.ViewerUrl ?? request.ViewerId.ToString());

				if(viewer.CustomerId != Consumer.ConsumerID && viewer.CustomerId != DynamicProcessCreator.SystemConsumerId)
					return FailFormat("Viewer with given ID/Url is not owned by the given consumer: {0}, {1}", request.ViewerUrl ?? request.ViewerId.ToString(), Consumer.ConsumerID);
			}

			var dataset = new eDocumentDataSet();
			// With constraints off, the data set accepts this single row without checking
			// relations or other constraints before Update.
			dataset.EnforceConstraints = false;

			var previewRow = dataset.eDocumentPreview.NeweDocumentPreviewRow();
			previewRow.eDocumentPreviewID = Guid.NewGuid();
			previewRow.UploadedOn = DateTime.Now;
			previewRow.UploadedByAdministratorID = Guid.Empty;
			previewRow.ForwardValidationMode = request.ForwardValidationMode;
			previewRow.BackwardValidationMode = request.BackwardValidationMode;

			//Choose form based on passed parameter
            if(request.Document != null && request.Document.Length > 0)
            {
				// A non-empty binary document takes precedence over DocumentJson; if both are
				// missing, the request fails before anything is stored.
				previewRow.Binary = request.Document;
            }
			else if(!string.IsNullOrEmpty(request.DocumentJson))
            {
				// DocumentJson must parse as a JSON object, and the deserialized result is cast to
				// a byte array for the Binary column.
				previewRow.Binary = (byte[])DOM.priroRo.JsonDeserialize(JObject.Parse(request.DocumentJson));
			}
			else
            {
				return FailFormat("No document (form) in request (neither binary, json nor dsl).");
            }

			dataset.eDocumentPreview.AddeDocumentPreviewRow(previewRow);
			// The preview row is persisted before resources and the core model are written, so a
			// later invalid resource returns an error while the row stays stored.
			new eDocumentPreview().Update(dataset);

			//add resources
			if(request.Resources != null)
            {
				foreach(Resource resource in request.Resources)
                {
					// Rejecting characters that are invalid in file names keeps the culture from
					// altering the target path; a null culture passes and yields a name ending in
					// "_.resx".
					if(resource.Culture != null && resource.Culture.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
						return FailFormat("Invalid resource culture: {0}", resource.Culture);
					// For example, culture de-DE gives <preview folder>\<preview id>_de-DE.resx.
					string resourceFileName = $"{ConfigurationSettings.Instance.eDocumentPreviewFolder}\\{previewRow.eDocumentPreviewID}_{resource.Culture}.resx";
					new ResourceRepository().Persist(resourceFileName, resource);
                }
            }

			//add core model
			if(!string.IsNullOrEmpty(request.CoreModel))
            {
                //Save the core model document based on the previewID
                CoreModelRepository repos = new CoreModelRepository(ConfigurationSettings.Instance.eDocumentPreviewFolder);
                repos.SaveCoreModel(request.CoreModel, previewRow.eDocumentPreviewID);
            }
				

			// PreviewUrl is set only after a successful viewer check, while PreviewId is always
			// returned.
			if(!request.SkipViewerUrlValidation && viewer != null)
            {
				Response.PreviewUrl = GetEDocumentPreviewUrl(viewer.Url, previewRow.eDocumentPreviewID);
            }

			Response.PreviewId = previewRow.eDocumentPreviewID;

            Success();
			return Response;
		}

		/// <summary>
		/// Gets the EDocument preview URL
		/// </summary>
		private string GetEDocumentPreviewUrl(string eDocumentViewerUrl, Guid previewID)
		{
			StringBuilder previewURL = new StringBuilder(eDocumentViewerUrl);
			// Placeholders are detected in the original viewer URL; {customer} becomes the
			// caller's username.
			if(eDocumentViewerUrl.Contains("{customer}"))
			{
				previewURL = previewURL.Replace("{customer}", Consumer.Username);
			}

			if(eDocumentViewerUrl.Contains("{id}"))
			{
				previewURL = previewURL.Replace("{id}", previewID.ToString());
			}
			else
			{
				// viewer urls without "{id}" parameter: append the guid to the end of url with 'eDocumentPreviewID=' parameter

				// normalize end of url
				if(previewURL.ToString().EndsWith("/"))
				{
					// Strips at most one trailing '/', then '&', then '?', in that order:
					// "view?a=1&" becomes "view?a=1", while "view/?" loses only the '?'.
					previewURL.Remove(previewURL.Length - 1, 1);
				}
				if(previewURL.ToString().EndsWith("&"))
				{
					previewURL.Remove(previewURL.Length - 1, 1);
				}
				if(previewURL.ToString().EndsWith("?"))
				{
					previewURL.Remove(previewURL.Length - 1, 1);
				}

				// add separator to url end
				if(previewURL.ToString().IndexOf("?") != -1)
				{
					// A remaining '?' means a query already exists, so '&' is used; for example
					// "view/" becomes "view?eDocumentPreviewID=<id>&noprompt=true".
					previewURL.Append("&");
				}
				else
				{
					previewURL.Append("?");
				}

				// add id
				previewURL.Append("eDocumentPreviewID=" + previewID.ToString() + "&noprompt=true");
			}

			return previewURL.ToString();
		}
	}
}
