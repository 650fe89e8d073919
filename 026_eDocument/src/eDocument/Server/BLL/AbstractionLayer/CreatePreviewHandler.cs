/*
 * Stores a form preview sent by a designer and returns where it can be viewed. Process first
 * checks, unless told to skip, that the target viewer exists and belongs to the caller or to the
 * system consumer. It then builds a Preview row holding the binary or JSON form and saves it. Next
 * it writes each resource as a .resx file, and any core model, into the preview folder under the
 * new preview id. Finally GetEDocumentPreviewUrl fills that id into the viewer's URL.
 * PreviewTemplateHandler later reads these same files back by that id.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class CreatePreviewHandler : Handler<PreviewRequest, PreviewResponse>
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IResourceRepository _resourceRepository;
        private readonly PreviewRepository _previewRepository;
        private readonly DAL.CoreModelRepository _coreModelRepository;
        private readonly IClock _clock;

        public CreatePreviewHandler(IConfigurationSettings configurationSettings,
            IResourceRepository resourceRepository, PreviewRepository previewRepository,
            DAL.CoreModelRepository coreModelRepository, IClock clock)
        {
            _configurationSettings = configurationSettings;
            _resourceRepository = resourceRepository;
            _previewRepository = previewRepository;
            _coreModelRepository = coreModelRepository;
            _clock = clock;
        }

        public override PreviewResponse Process(PreviewRequest request)
        {
            // Stays null when validation is skipped, and the preview URL is then not built.
            eDocument.Model.Viewer viewer = null;

            using (PriroroContext context = DbFactory.CreateDbContext())
            {
                if (!request.SkipViewerUrlValidation)
                {
                    // A non-empty ViewerId takes precedence, and ViewerUrl is used only when the
                    // id is Guid.Empty. The error messages show ViewerUrl when it is not null and
                    // the id otherwise.
                    if (request.ViewerId != Guid.Empty)
                    {
                        viewer = context.Viewers.SingleOrDefault(v => v.Id == request.ViewerId);
                    }
                    else
                    {
                        viewer = context.Viewers.SingleOrDefault(v => v.Url == request.ViewerUrl);
                    }

                    if (viewer == null)
                    {
                        return FailFormat("Viewer with given ID/Url does not exist: {0}", request.ViewerUrl ?? request.ViewerId.ToString());
                    }

                    // Viewers owned by the system consumer are open to every consumer; any other
                    // viewer must belong to the caller.
                    if (viewer.CustomerId != Consumer.Id && viewer.CustomerId != DynamicProcessCreator.SystemConsumerId)
                    {
                        return FailFormat(
                            "Viewer with given ID/Url is not owned by the given consumer: {0}, {1}",
                            request.ViewerUrl ?? request.ViewerId.ToString(), Consumer.Id);
                    }
                }

                global::eDocument.Model.Preview preview = new global::eDocument.Model.Preview();

                preview.Id = Guid.NewGuid();
                preview.UploadedOn = _clock.Now;
                // Guid.Empty stands for no administrator, since the preview comes from an API
                // consumer.
                preview.UploadedByAdministratorID = Guid.Empty;

                // Binary wins when both are given, and an empty byte array counts as absent, so
                // JSON is then used. JObject.Parse throws on malformed JSON instead of returning a
                // failure response.
                if (request.Document != null && request.Document.Length > 0)
                {
                    _previewRepository.SetBinary(preview, request.Document);
                }
                else if (!string.IsNullOrEmpty(request.DocumentJson))
                {
                    var jObject = JObject.Parse(request.DocumentJson);
                    _previewRepository.SetJson(preview, jObject);
                }
                else
                {
                    return FailFormat("No document (form) in request (neither binary nor json).");
                }

                // Checked before the row is added and saved, so a bad culture leaves nothing in
                // the database. A null culture passes and gives a file name such as "<id>_.resx".
                if (request.Resources != null && request.Resources.Any(r => !IsFileNamePart(r.Culture)))
                {
                    return FailFormat("Resource culture is not a valid file name part.");
                }

                context.Previews.Add(preview);

                context.SaveChanges();

                if (request.Resources != null)
                {
                    foreach (Resource resource in request.Resources)
                    {
                        // For culture "de-DE" this is "<PreviewFolder>\<preview id>_de-DE.resx".
                        // The preview id is the file prefix that PreviewTemplateHandler looks up.
                        string resourcePath = $"{_configurationSettings.PreviewFolder}\\{preview.Id}_{resource.Culture}.resx";
                        _resourceRepository.Persist(resourcePath, resource, null, null);
                    }
                }

                if (!string.IsNullOrEmpty(request.CoreModel))
                {
                    // CoreModelFolder is a settable property on the shared repository, so it must
                    // be set right before SaveCoreModel; otherwise the model goes to whatever
                    // folder was set last.
                    _coreModelRepository.CoreModelFolder = _configurationSettings.PreviewFolder;
                    _coreModelRepository.SaveCoreModel(request.CoreModel, preview.Id);
                }
           
                // Without a validated viewer there is no URL to build, so only PreviewId is
                // returned.
                if (!request.SkipViewerUrlValidation && viewer != null)
                {
                    Response.PreviewUrl = GetEDocumentPreviewUrl(viewer.Url, preview.Id);
                }
                Response.PreviewId = preview.Id;
                Success();
                return Response;
            }
        }

        private static bool IsFileNamePart(string value)
        {
            return value == null || value.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Puts the preview id into the viewer URL, either in place of an "{id}" placeholder or as
        /// appended query parameters. "{customer}" is always replaced with the consumer's username.
        /// </summary>
        private string GetEDocumentPreviewUrl(string eDocumentViewerUrl, Guid previewId)
        {
            var url = new StringBuilder(eDocumentViewerUrl);

            // Both placeholder checks look at the original string, not at the builder after
            // replacement.
            if (eDocumentViewerUrl.Contains("{customer}"))
                url = url.Replace("{customer}", Consumer.Username);

            if (eDocumentViewerUrl.Contains("{id}"))
            {
                url = url.Replace("{id}", previewId.ToString());
            }
            else
            {
                // Trims each of '/', '&' and '?' at most once, in that order. For example,
                // "viewer?a=1&" loses the '&' and keeps a '?', so it becomes
                // "viewer?a=1&eDocumentPreviewID=<id>&noprompt=true". "viewer/" becomes
                // "viewer?eDocumentPreviewID=<id>&noprompt=true".
                if (url.ToString().EndsWith("/"))
                    url.Remove(url.Length - 1, 1);

                if (url.ToString().EndsWith("&"))
                    url.Remove(url.Length - 1, 1);

                if (url.ToString().EndsWith("?"))
                    url.Remove(url.Length - 1, 1);

                if (url.ToString().IndexOf(@"?", StringComparison.Ordinal) != -1)
                    url.Append(@"&");
                else
                    url.Append(@"?");

                url.Append(@"eDocumentPreviewID=" + previewId + @"&noprompt=true");
            }

            return url.ToString();
        }
    }
}
