using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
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
                File.WriteAllText(Path.Combine(folder, $"{signJob.InstanceId}_xades_{signJob.Id}_{i}"), signJob.XadesInfo[i]);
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
            using (var db = new PriroroContext())
            {
                if (!db.DifiSignJobs.Any(j => j.Id == signJobId && j.InstanceId == instanceId))
                    return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            var attachments = new AttachmentRepository();
            attachments.SetBinary(instanceId, signJobId.ToString(), pdf);
            attachments.SetBinary(instanceId, PadesAttachmentId, pdf);
            return Request.CreateResponse(HttpStatusCode.OK);
        }
    }
}
