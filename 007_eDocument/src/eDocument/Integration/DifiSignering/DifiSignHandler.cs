using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using Digipost.Signature.Api.Client.Core;
using Digipost.Signature.Api.Client.Core.Identifier;
using Digipost.Signature.Api.Client.Direct;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.DifiSignering
{
    /// <summary>
    /// The first pass of a signed submit (003's SubmitInstanceHandler): a direct signing job for the
    /// form's PDF and its single signer, as 001's DifiSignController starts it. The reply names the
    /// signing page ("redirectUrl"), which sends the signer back to the viewer; the job's status address
    /// goes to the cookie from which ApiUtilities reads it when the form is submitted with the token.
    /// </summary>
    public class DifiSignHandler : IApiService
    {
        public async Task<JObject> SignJobResponseMessage(string customerUsername, string viewerUrl, priroRo form, CoreModel model, GetConsumerContextResponse consumerContextResponse, GetEDocumentTemplateResponse templateResponse, List<string> ssns, string orgNo, HttpResponse response)
        {
            var configuration = PortalSignAction.GetClientConfiguration(orgNo);
            if (configuration == null)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.Error("No signing certificate is set up for organisation " + orgNo));
            var pdf = new FriendlyPdfGenerator().GeneratePdf(new GeneratePdfRequest(form, model, consumerContextResponse.ConsumerContext?.Consumer, null, null, CultureInfo.CurrentUICulture.Name));
            var signers = ssns.Select(ssn => new Signer(new PersonalIdentificationNumber(ssn), new NotificationsUsingLookup())).ToList();
            var back = new Uri(viewerUrl);
            var job = new Job(new Document(templateResponse.eDocumentTemplate?.Name ?? model.ReferenceNumber, FileType.Pdf, pdf), signers, model.ReferenceNumber, new ExitUrls(back, back, back));
            var created = await new DirectClient(configuration).Create(job).ConfigureAwait(false);

            response.Cookies.Add(new HttpCookie(ApiUtilities.CookieName(model.eDocumentInstanceID.ToString()), created.StatusUrl.ToString()) { HttpOnly = true, Path = "/" });
            return new JObject { ["redirectUrl"] = created.RedirectUrl.ToString() };
        }
    }
}
