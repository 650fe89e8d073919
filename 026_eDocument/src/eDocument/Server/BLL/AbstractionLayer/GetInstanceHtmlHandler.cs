/*
 * Renders a document instance as HTML for the GetInstanceDataHandler pipeline. The loaded document
 * and model are handed to HtmlGenerator together with the request's CSS URL and the instance's
 * submitted state.
 */
using System;
using System.Text;
using eDocument.Core.ResponseGen.Html;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using static eDocument.Server.Model.eDocumentDataSet;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstanceHtmlHandler : GetInstanceDataHandler<GetInstanceHtmlRequest, GetInstanceHtmlResponse>
    {
        public GetInstanceHtmlHandler(ITemplateVersionRepository templateVersionRepository, IInstanceRepository instanceRepository,
                                 ICoreModelRepository coreModelRepository, IInstanceAccessHelper instanceAccessHelper,
                                 Core.Model.IAttachmentRepository attachmentRepository, IResourceRepository resourceRepository, eDocument.Model.IDbFactory dbFactory)
            : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
        }

        protected override void Generate(GetInstanceHtmlRequest request, DOM.priroRo document, Core.Model.ICoreModel model, Core.Actions.IConsumer consumer,
            Guid instanceId)
        {
            var instance = new eDocumentInstance().GetByEDocumentInstanceID(instanceId);
            var htmlProducer = new HtmlGenerator();
            Success();
            // The instance's IsSubmitted flag is passed so the HTML reflects whether the document
            // was submitted. The output uses the ISO-8859-1 encoding.
            Response.Html = htmlProducer.GenerateHtml(document, model, null, request.CssUrl, instance.IsSubmitted,
                Encoding.GetEncoding("iso-8859-1"));
        }
    }
}
