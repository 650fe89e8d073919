/*
 * Produces a PDF for a template, chosen by template id or by short name with the caller's
 * username, filled with instance data from optional model XML. A named subscriber must pass the
 * subscription check first. The template's flags choose the route: a friendly response PDF for
 * unsubmitted model data, then a friendly print PDF, else a PDF generated from the subscription's
 * PDF template. With none of these available it fails.
 */
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;
using System.Xml;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetTemplatePdfHandler : Handler<GetTemplatePdfRequest, GetTemplatePdfResponse>
    {
        private readonly SubscriptionChecker _subscriptionChecker;
        private readonly TemplateRepository _templateRepository;
        private readonly PdfGenerator _pdfGenerator;
        private readonly FriendlyPdfResponse _friendlyPdfResponse;

        public GetTemplatePdfHandler(TemplateRepository templateRepository, SubscriptionChecker subscriptionChecker, PdfGenerator pdfGenerator, FriendlyPdfResponse friendlyPdfResponse)
        {
            _templateRepository = templateRepository;
            _subscriptionChecker = subscriptionChecker;
            _pdfGenerator = pdfGenerator;
            _friendlyPdfResponse = friendlyPdfResponse;
        }

        public override GetTemplatePdfResponse Process(GetTemplatePdfRequest request)
        {
            // An empty SubscriberConsumerID falls back to the calling consumer for PDF generation.
            var subscriberConsumerId = request.SubscriberConsumerID == Guid.Empty ? Consumer.Id : request.SubscriberConsumerID;
            var dsTemplateRepo = _templateRepository;

            var dsTemplate = request.TemplateID == Guid.Empty ? dsTemplateRepo.GetByFormIdAndCustomerUsername(request.ShortName, request.Credentials.Username) : dsTemplateRepo.GetByTemplateId(request.TemplateID);
            if (dsTemplate == null)
                return Fail("template_not_found");

            // The subscription check runs here only when a subscriber is named explicitly.
            if (request.SubscriberConsumerID != Guid.Empty)
            {
                var subCheck = _subscriptionChecker.Check(request.SubscriberConsumerID, dsTemplate.Id, false);
                if (!subCheck.IsSuccess)
                    return Fail("subscription_between_consumer_and_template_not_found");
            }

            var formId = string.Empty;
            formId = dsTemplate.FormId;
            var templateId = dsTemplate.Id;
            var templateName = dsTemplate.Name;
            Response.TemplateName = templateName;
            Response.FormID = formId;

            var model = new CoreModel();
            // With a null XmlResolver, external resources referenced by the model XML aren't
            // fetched while it loads.
            var instanceModel = new XmlDocument { XmlResolver = null };
            if (!string.IsNullOrEmpty(request.ModelXml))
            {
                instanceModel.LoadXml(request.ModelXml);
                // Meta data is loaded too, which gives SubmittedOn its value.
                model.LoadXml(instanceModel, loadMeta: true);
            }

            // The friendly response route needs model XML, the template's FriendlyPDFResponse flag
            // and a SubmittedOn still equal to DateTime.MinValue.
            if (!string.IsNullOrEmpty(request.ModelXml) && dsTemplate.FriendlyPDFResponse && model.SubmittedOn == DateTime.MinValue)
            {
                Response.PdfBinary = _friendlyPdfResponse.GetFriendlyPdfResponseAsBinary(model, request.SubscriberConsumerID != Guid.Empty ? request.SubscriberConsumerID : Consumer.Id, null);
            }
            else if (dsTemplate.FriendlyPDFPrint)
            {
                if (string.IsNullOrEmpty(request.ModelXml))
                {
                    // With no model XML, an empty friendly PDF is built from the template id,
                    // subscriber and culture.
                    Response.PdfBinary = _friendlyPdfResponse.GetEmptyFriendlyPdfAsBinary(templateId, subscriberConsumerId, request.Culture);
                }
                else
                {
                    Response.PdfBinary = _friendlyPdfResponse.GetFriendlyPdfResponseAsBinary(model, request.SubscriberConsumerID != Guid.Empty ? request.SubscriberConsumerID : Consumer.Id, null);
                }
            }
            else
            {
                var subCheck = _subscriptionChecker;
                // The result is not used; SubscriptionExists and PdfTemplate are then read from
                // the checker itself.
                subCheck.Check(subscriberConsumerId, templateId, false);
                if (subCheck.SubscriptionExists && subCheck.PdfTemplate != null)
                {
                    if (!string.IsNullOrEmpty(request.ModelXml))
                    {
                        Response.PdfBinary = _pdfGenerator.GetPdfWithConsumerDataAndInstanceData(subscriberConsumerId, model);
                    }
                    else
                    {
                        Response.PdfBinary = _pdfGenerator.GetPdfWithConsumerData(subscriberConsumerId, templateId);
                    }
                }
                else
                {
                    return Fail("gettemplatepdf_neither_friendly_nor_xft");
                }
            }

            Success();
            return Response;
        }
    }
}
