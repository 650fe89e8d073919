using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Digipost.Signature.Api.Client.Core;
using Digipost.Signature.Api.Client.Core.Identifier;
using Digipost.Signature.Api.Client.Direct;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Integration.DifiSignering;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// The API side of the portal signing (007's PortalSignAction and SignPoller): the sign jobs are
    /// recorded, read back by the portal's job reference, and the signed PDF is stored with the instance.
    /// </summary>
    public class DifiSignController : BaseController
    {
        /// <summary>
        /// The attachment id under which PdfResponseItem finds the signed PDF of an instance.
        /// </summary>
        public const string PadesAttachmentId = "belbeVex.Integration.DifiSignering.Pades";

        /// <summary>
        /// Starts the single signer's signing of the form's PDF in the browser: the answer names the signing
        /// page ("redirectUrl"), which sends the signer back to the viewer; the job's status address goes to
        /// the cookie from which ApiUtilities reads it when the form is submitted with the token.
        /// </summary>
        public static HttpResponseMessage SignJobResponseMessage(HttpRequestMessage request, string customerId, string viewerUrl, priroRo form, CoreModel model, GetConsumerContextResponse consumerContextResponse, GetEDocumentTemplateResponse templateResponse, List<string> ssns, string orgNo)
        {
            var configuration = PortalSignAction.GetClientConfiguration(orgNo);
            if (configuration == null)
                return request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.Error("No signing certificate is set up for organisation " + orgNo));
            var pdf = new FriendlyPdfGenerator().GeneratePdf(new GeneratePdfRequest(form, model, consumerContextResponse.ConsumerContext?.Consumer, null, null, System.Globalization.CultureInfo.CurrentUICulture.Name));
            var signers = ssns.Select(ssn => new Signer(new PersonalIdentificationNumber(ssn), new NotificationsUsingLookup())).ToList();
            var back = new Uri(viewerUrl);
            var job = new Job(new Document(templateResponse.eDocumentTemplate?.Name ?? model.ReferenceNumber, FileType.Pdf, pdf), signers, model.ReferenceNumber, new ExitUrls(back, back, back));
            var created = new DirectClient(configuration).Create(job).GetAwaiter().GetResult();

            var response = request.CreateResponse(HttpStatusCode.OK, new JObject { ["redirectUrl"] = created.RedirectUrl.ToString() });
            // Written as it stands (as DifiSignHandler's HttpCookie does): CookieHeaderValue would URL-encode it, and ApiUtilities reads it raw.
            response.Headers.Add("Set-Cookie", ApiUtilities.CookieName(model.eDocumentInstanceID.ToString()) + "=" + created.StatusUrl + "; path=/; HttpOnly");
            return response;
        }

        /// <summary>
        /// Adds the job, or updates the one with its id. The signers' descriptions of a failed job are
        /// written beside the attachments as {instance}_xades_{job}_{n}, where the signer info is read.
        /// </summary>
        [HttpPost]
        [Route("difiSign/createSignJob")]
        public HttpResponseMessage CreateSignJob(DifiSignJob signJob)
        {
            using (var db = new PriroroContext())
            {
                var row = db.DifiSignJobs.SingleOrDefault(j => j.Id == signJob.Id);
                if (row == null)
                    db.DifiSignJobs.Add(signJob);
                else
                    db.Entry(row).CurrentValues.SetValues(signJob);
                db.SaveChanges();
            }
            var folder = ConfigurationSettings.Instance.AttachmentRepositoryFolder;
            for (var i = 0; signJob.XadesInfo != null && i < signJob.XadesInfo.Length; i++)
                File.WriteAllText(System.IO.Path.Combine(folder, $"{signJob.InstanceId}_xades_{signJob.Id}_{i}"), signJob.XadesInfo[i]);
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// The job whose portal reference (the instance's reference number) is given; null when none.
        /// </summary>
        [HttpGet]
        [Route("difiSign/getSignJobStatus/{jobReference}")]
        public HttpResponseMessage GetSignJobStatus(string jobReference)
        {
            using (var db = new PriroroContext())
            {
                var signJob = db.DifiSignJobs.AsNoTracking().FirstOrDefault(j => j.RefId == jobReference);
                return Request.CreateResponse(HttpStatusCode.OK, signJob);
            }
        }

        /// <summary>
        /// Stores the signed PDF (base 64 in "stream") of the job's instance under the job's id, where
        /// the attachment response items look for it, and under PadesAttachmentId for the PDF response item.
        /// </summary>
        [HttpPost]
        [Route("difiSign/savePDF")]
        public HttpResponseMessage SavePdf(JObject json)
        {
            var pdf = Convert.FromBase64String((string)json["stream"]);
            var signJobId = (Guid)json["signJobId"];
            var instanceId = (Guid)json["instanceId"];
            var attachments = new AttachmentRepository();
            attachments.SetBinary(instanceId, signJobId.ToString(), pdf);
            attachments.SetBinary(instanceId, PadesAttachmentId, pdf);
            return Request.CreateResponse(HttpStatusCode.OK);
        }
    }
}
