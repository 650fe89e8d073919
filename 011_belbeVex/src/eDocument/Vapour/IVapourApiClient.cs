/*
 * Contract for the Vapour API calls used by actions: placeholder text, forms, bundle confirmation,
 * rejecting pending processes, ping, attachment lists and content downloads. The XML, PDF, XSL and
 * XSLT-argument calls return the raw HttpResponseMessage, which the shown callers check with
 * Util.VerifyResponseOk before reading. GetJson writes straight into a stream the caller provides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.DOM;
using eDocument.Vapour.Actions;
using Newtonsoft.Json.Linq;

namespace eDocument.Vapour
{
    public interface IVapourApiClient
    {
        Task<string> GetReplacedText(string text, ActionContext context);
        Task<priroRo> GetForm(Guid instanceId);
        Task ConfirmBundle(string bundleId, JObject log);
        Task RejectPendingProcess(Guid pendingProcessId, string log, string actionState, bool isPending);
        Task<bool> Ping(string hubConnectionConnectionId);

        Task<IEnumerable<AttachmentMeta>> GetAttachmentList(ActionContext context);
        Task GetJson(Stream destinationStream, ActionContext context);
        Task<HttpResponseMessage> GetPdf(ActionContext context, JObject postData);
        Task<HttpResponseMessage> GetXsltArgs(ActionContext context);
        Task<HttpResponseMessage> GetXsl(Guid xslId);
        Task<HttpResponseMessage> GetXml(ActionContext context);
    }
}
