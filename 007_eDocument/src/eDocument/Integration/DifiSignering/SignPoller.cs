/*
 * Polls the signing portal for status changes and copies each finished job's outcome into the
 * eDocument application through its HTTP API. On every run, Execute fetches one status change per
 * organisation. Jobs still in progress or cancelled are left alone. A failed job gets its XAdES
 * descriptions gathered and its record marked as an error, and then its portal job is cancelled. A
 * completed job has its PAdES document saved first, then its record marked done, and then the
 * change is confirmed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using Digipost.Signature.Api.Client.Core;
using Digipost.Signature.Api.Client.Portal;
using Digipost.Signature.Api.Client.Portal.Enums;
using eDocument.Model;
using Newtonsoft.Json;
using Quartz;
using eDocument.Integration.Properties;
using HttpClient = System.Net.Http.HttpClient;

namespace eDocument.Integration.DifiSignering
{
    /// <summary>
    /// Quartz job. The scheduler calls Execute, and the customer repository comes in through the
    /// constructor.
    /// </summary>
    public class SignPoller : IJob
    {
        /// <summary>
        /// Supplies the organisation numbers that each run polls.
        /// </summary>
        public interface ICustomerRepository
        {
            IEnumerable<string> GetOrgs();
        }

        private readonly ICustomerRepository _customerRepository;

        public SignPoller(ICustomerRepository customerRepository)
        {
            _customerRepository = customerRepository;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            var orgs = _customerRepository.GetOrgs();

            // If the repository returns a null sequence, the run ends without polling anything.
            if (orgs == null)
            {
                return;
            }

            foreach (var org in orgs)
            {
                if (string.IsNullOrWhiteSpace(org))
                {
                    continue;
                }

                // Each organisation gets its own try block, so a thrown HTTP, portal or status
                // error is logged and the loop moves on to the next organisation.
                try
                {
                    if (!string.IsNullOrWhiteSpace(org))
                        await GetStatuses(org);
                }
                catch (Exception ex)
                {
                    Log.Error(
                        "Noe gikk feil ved henting av status for org '" + org + "': " + ex.Message, ex);
                }
            }
        }

        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(SignPoller).FullName);

        /// <summary>
        /// Read once, when the type is initialised. Every API path is appended to this base.
        /// </summary>
        private static readonly string ApplicationPath = Settings.Default.eDocument_Integration_eSignering_Api;

        /// <summary>
        /// An empty setting means no sender is passed when fetching status changes. See
        /// GetJobStatus.
        /// </summary>
        private static readonly string PollingQueue = Settings.Default.eDocument_Integration_eSignering_pollingQueue;

        private static async Task GetStatuses(string orgNo)
        {
            var clientConfiguration = PortalSignAction.GetClientConfiguration(orgNo);

            // An organisation without a client configuration is skipped silently.
            if (clientConfiguration == null)
            {
                return;
            }

            var portalClient = new PortalClient(clientConfiguration);
            // Only one status change is taken per organisation on each run.
            var jobStatus = await GetJobStatus(orgNo, portalClient);
            Log.Debug($"SignJob id={jobStatus.JobId}, ref={jobStatus.JobReference} for org=${orgNo} has status ${jobStatus.Status}");

            // In-progress and cancelled jobs return here, before any application lookup or update.
            if (jobStatus.Status == JobStatus.INPROGRESS)
            {
                return;
            }

            if (jobStatus.Status == JobStatus.CANCELLED)
            {
                return;
            }

            HttpClient client = new HttpClient();
            // The job record is loaded before the branch, because both the failed and completed
            // paths update it. If the lookup fails, this throws.
            var signJob = await GetSignJob(jobStatus, client);

            if (jobStatus.Status == JobStatus.FAILED) // ERROR
            {
                // Holds the outer XML of the first ltv:Description element from each signature's
                // XAdES document. A signature adds nothing if it has no reference, no document, no
                // root element or no such element.
                List<String> xadesInfoList = new List<string>();
                foreach (var signature in jobStatus.Signatures)
                {
                    if (signature.XadesReference != null)
                    {
                        var stream = await PortalSignAction.GetXadesDocument(orgNo, signature.XadesReference);
                        if (stream != null)
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            // With no resolver, the loader does not fetch external resources that
                            // the XML refers to.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(stream);
                            if (xmlDoc.DocumentElement != null)
                            {
                                XmlNode node = xmlDoc.GetElementsByTagName("ltv:Description")[0];
                                if (node != null)
                                {
                                    xadesInfoList.Add(node.OuterXml);
                                }
                            }
                        }
                    }
                }

                // Always stores an array, empty when no description was found, never null.
                signJob.XadesInfo = xadesInfoList.Any() ? xadesInfoList.ToArray() : new string[] { };
                signJob.IsCompleted = true;
                signJob.IsError = true;
                // The error is recorded before cancelling. If the cancel then throws, the record
                // already shows the failure.
                await UpdateDb(signJob, client);
                CancelJob(signJob, portalClient);
                return;
            }

            if (jobStatus.Status == JobStatus.COMPLETED)
            {
                // The PDF is saved before the record is marked complete. If saving throws, the job
                // is neither marked nor confirmed.
                await SavePdf(orgNo, jobStatus, signJob, client);
                signJob.IsCompleted = true;
                signJob.IsError = false;
                await UpdateDb(signJob, client);
                // Confirming comes last, after the application has stored both the document and
                // the status.
                Confirm(portalClient, jobStatus);
                return;
            }
            // Any other status lands in the per-organisation catch in Execute.
            throw new Exception($"Unexpected jobStatus {jobStatus.Status}");
        }

        private static void Confirm(PortalClient portalClient, JobStatusChanged jobStatus)
        {
            // Runs the confirm call on the current thread and blocks until it finishes. A fault
            // shows up in task.Exception and is wrapped.
            var task = new Task(() => portalClient.Confirm(jobStatus.ConfirmationReference).Wait());
            task.RunSynchronously();
            if (task.Exception != null)
            {
                throw new Exception("Could not post complete url: " + task.Exception.Message, task.Exception);
            }
        }

        private static async Task UpdateDb(DifiSignJob signJob, HttpClient client)
        {
            // Posts the whole serialised job to createSignJob. A non-2xx response throws.
            var json = JsonConvert.SerializeObject(signJob);
            var httpContent = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            var updateDbResponse = await client.PostAsync(ApplicationPath + "/difiSign/createSignJob", httpContent);
            updateDbResponse.EnsureSuccessStatusCode();
        }

        private static async Task SavePdf(string orgNo, JobStatusChanged jobStatus, DifiSignJob signJob, HttpClient client)
        {
            // Reads the signed PAdES document fully into memory and sends it as base64. It goes in
            // a JSON object with stream, signJobId and instanceId fields.
            var stream = await PortalSignAction.GetPadesDocument(orgNo, jobStatus.PadesReference);
            var streamByte = ReadFully(stream);

            dynamic jsonObject = new Newtonsoft.Json.Linq.JObject();
            jsonObject.stream = Convert.ToBase64String(streamByte);
            jsonObject.signJobId = signJob.Id;
            jsonObject.instanceId = signJob.InstanceId;

            StringContent content = new StringContent(JsonConvert.SerializeObject(jsonObject), System.Text.Encoding.UTF8, "application/json");
            var savePdfResponse = await client.PostAsync(ApplicationPath + "/difiSign/savePDF", content);
            savePdfResponse.EnsureSuccessStatusCode();
        }

        private static void CancelJob(DifiSignJob signJob, PortalClient portalClient)
        {
            // A job without a cancel reference sends nothing to the portal.
            if (!string.IsNullOrEmpty(signJob.CancelReference))
            {
                var signeringCancelRef = new CancellationReference(new Uri(signJob.CancelReference));
                var cancelTask = new Task(() => portalClient.Cancel(signeringCancelRef).Wait());
                cancelTask.RunSynchronously();
                if (cancelTask.Exception != null)
                {
                    throw new Exception("Could not post complete url: " + cancelTask.Exception.Message,
                        cancelTask.Exception);
                }
            }
        }

        private static async Task<JobStatusChanged> GetJobStatus(string orgNo, PortalClient portalClient)
        {
            JobStatusChanged jobStatus;
            // For example, with an empty queue name, GetStatusChange(null) is called. With a name
            // set, a Sender is built from that organisation number and the queue name.
            if (string.IsNullOrEmpty(PollingQueue))
            {
                jobStatus = await portalClient.GetStatusChange(null);
            }
            else
            {
                jobStatus = await portalClient.GetStatusChange(new Sender(orgNo, new Digipost.Signature.Api.Client.Core.PollingQueue(PollingQueue)));
            }
            Log.Debug(String.Format("JobId {0}", jobStatus.JobId));
            return jobStatus;
        }

        private static async Task<DifiSignJob> GetSignJob(JobStatusChanged jobStatus, HttpClient httpClient)
        {
            // Reads the same setting as ApplicationPath.
            var applicationPath = Properties.Settings.Default.eDocument_Integration_eSignering_Api;
            try
            {
                // The portal's job reference goes straight onto the end of the lookup path.
                var jobResponse = await httpClient.GetAsync(applicationPath + "/difiSign/getSignJobStatus/" + jobStatus.JobReference);
                jobResponse.EnsureSuccessStatusCode();
                var result = await jobResponse.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<DifiSignJob>(result);
            }
            catch (Exception e)
            {
                Log.Error("Could not get signJob from database for " + jobStatus.JobReference + ": " + e.Message, e);
                // Rethrows after logging, so that GetStatuses stops and Execute logs the error
                // again.
                throw;
            }
        }

        private static byte[] ReadFully(Stream input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies from the stream's current position to its end.
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }


    }
}
