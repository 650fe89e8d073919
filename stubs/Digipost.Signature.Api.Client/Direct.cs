// Plain stand-in for the direct (in the browser) signing of the Digipost/Posten signature client, which is
// not served here: the members the API's single-signer signing calls (001's DifiSignController, 007's
// ApiUtilities). Plain JSON over HTTPS against the environment's address, as the portal client beside it:
// a job is created for one document and its signers with the addresses the signer returns to, its status
// is read with the token the signing service hands back, then the signed PAdES is fetched and the job
// confirmed. No XML signing of requests, no certificate validation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Digipost.Signature.Api.Client.Core;
using Newtonsoft.Json.Linq;

namespace Digipost.Signature.Api.Client.Direct
{
    /// <summary>
    /// Create posts the job for the sender given on the job, or else the configuration's
    /// GlobalSender, and its JobResponse carries the redirect and status addresses. A
    /// StatusReference joins that status address with the token as a query parameter. GetStatus
    /// maps every status but COMPLETED_SUCCESSFULLY and FAILED to InProgress and fills the PAdES
    /// and confirmation references only when the answer has their addresses; those references then
    /// feed GetPades and Confirm. A non-success HTTP status throws from EnsureSuccessStatusCode in
    /// every call but GetPades, where GetStreamAsync throws.
    /// </summary>
    public enum JobStatus
    {
        InProgress,
        CompletedSuccessfully,
        Failed
    }

    public class ExitUrls
    {
        public ExitUrls(Uri completionUrl, Uri rejectionUrl, Uri errorUrl)
        {
            CompletionUrl = completionUrl;
            RejectionUrl = rejectionUrl;
            ErrorUrl = errorUrl;
        }

        public Uri CompletionUrl { get; }
        public Uri RejectionUrl { get; }
        public Uri ErrorUrl { get; }
    }

    public class Job
    {
        public Job(Document document, IEnumerable<Signer> signers, string reference, ExitUrls exitUrls, Sender sender = null)
        {
            Document = document;
            Signers = signers.ToList();
            Reference = reference;
            ExitUrls = exitUrls;
            Sender = sender;
        }

        public Document Document { get; }
        public List<Signer> Signers { get; }
        public string Reference { get; }
        public ExitUrls ExitUrls { get; }
        public Sender Sender { get; }
    }

    public class JobResponse
    {
        public long JobId { get; set; }
        /// <summary>Where the signer signs.</summary>
        public Uri RedirectUrl { get; set; }
        /// <summary>Where the job's status is read, with the token the signer comes back with.</summary>
        public Uri StatusUrl { get; set; }
    }

    public class StatusReference
    {
        public StatusReference(Uri statusUrl, string statusQueryToken)
        {
            StatusUrl = statusUrl;
            StatusQueryToken = statusQueryToken;
        }

        public Uri StatusUrl { get; }
        public string StatusQueryToken { get; }

        public Uri Url() => new Uri(StatusUrl + (StatusUrl.Query.Length > 0 ? "&" : "?") + "status_query_token=" + Uri.EscapeDataString(StatusQueryToken));
    }

    public class JobReferences
    {
        public PadesReference Pades { get; set; }
        public ConfirmationReference Confirmation { get; set; }
    }

    public class JobStatusResponse
    {
        public long JobId { get; set; }
        public JobStatus Status { get; set; }
        public JobReferences References { get; set; } = new JobReferences();
    }

    public class DirectClient
    {
        private readonly ClientConfiguration _configuration;
        private readonly HttpClient _http;

        public DirectClient(ClientConfiguration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            var handler = new HttpClientHandler();
            if (configuration.Certificate != null)
                handler.ClientCertificates.Add(configuration.Certificate);
            _http = new HttpClient(handler);
        }

        public async Task<JobResponse> Create(Job job)
        {
            var sender = job.Sender ?? _configuration.GlobalSender;
            var body = new JObject
            {
                ["reference"] = job.Reference,
                ["document"] = new JObject { ["title"] = job.Document.Title, ["fileType"] = job.Document.FileType.ToString(), ["content"] = Convert.ToBase64String(job.Document.Bytes) },
                ["signers"] = new JArray(job.Signers.Select(s => new JObject { ["personalIdentificationNumber"] = s.PersonalIdentificationNumber.Value })),
                ["exitUrls"] = new JObject { ["completionUrl"] = job.ExitUrls.CompletionUrl.ToString(), ["rejectionUrl"] = job.ExitUrls.RejectionUrl.ToString(), ["errorUrl"] = job.ExitUrls.ErrorUrl.ToString() }
            };
            var url = new Uri(_configuration.Environment.Url, sender.OrganizationNumber + "/direct/signature-jobs");
            using (var response = await _http.PostAsync(url, new StringContent(body.ToString(), Encoding.UTF8, "application/json")).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                JObject json = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                return new JobResponse
                {
                    JobId = (long)json["signatureJobId"],
                    RedirectUrl = new Uri((string)json["redirectUrl"]),
                    StatusUrl = new Uri((string)json["statusUrl"])
                };
            }
        }

        public async Task<JobStatusResponse> GetStatus(StatusReference statusReference)
        {
            using (var response = await _http.GetAsync(statusReference.Url()).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                JObject json = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                var status = (string)json["status"];
                return new JobStatusResponse
                {
                    JobId = (long)json["signatureJobId"],
                    Status = status == "COMPLETED_SUCCESSFULLY" ? JobStatus.CompletedSuccessfully : status == "FAILED" ? JobStatus.Failed : JobStatus.InProgress,
                    References = new JobReferences
                    {
                        Pades = json["padesUrl"] != null ? new PadesReference(new Uri((string)json["padesUrl"])) : null,
                        Confirmation = json["confirmationUrl"] != null ? new ConfirmationReference(new Uri((string)json["confirmationUrl"])) : null
                    }
                };
            }
        }

        public Task<Stream> GetPades(PadesReference padesReference)
        {
            return _http.GetStreamAsync(padesReference.Url);
        }

        public async Task Confirm(ConfirmationReference confirmationReference)
        {
            using (var response = await _http.PostAsync(confirmationReference.Url, new StringContent("")).ConfigureAwait(false))
                response.EnsureSuccessStatusCode();
        }
    }
}
