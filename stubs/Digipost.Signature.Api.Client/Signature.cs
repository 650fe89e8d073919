// Plain stand-in for the Digipost/Posten signature API client (Difi signing portal), which is not
// served here: the types and members the portal-signing action and its poller call. The portal
// client speaks a plain JSON-over-HTTPS form of the portal flow (create a job, poll for status
// changes, confirm, cancel, fetch the signed PAdES and XAdES documents) against the environment's
// address, which the setting "Digipost.Signature.Api.Url" can point elsewhere. It is no complete
// client of the real service: no XML signing of requests, no certificate validation.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Digipost.Signature.Api.Client.Core.Enums;
using Digipost.Signature.Api.Client.Core.Identifier;
using Digipost.Signature.Api.Client.Portal.Enums;
using Newtonsoft.Json.Linq;

namespace Digipost.Signature.Api.Client.Core.Enums
{
    public enum OnBehalfOf
    {
        Self,
        Other
    }
}

namespace Digipost.Signature.Api.Client.Core.Identifier
{
    public class PersonalIdentificationNumber
    {
        public PersonalIdentificationNumber(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}

namespace Digipost.Signature.Api.Client.Core
{
    public enum FileType
    {
        Pdf,
        Txt
    }

    public class Document
    {
        public Document(string title, FileType fileType, byte[] bytes)
        {
            Title = title;
            FileType = fileType;
            Bytes = bytes;
        }

        public string Title { get; }
        public FileType FileType { get; }
        public byte[] Bytes { get; }
    }

    public class Email
    {
        public Email(string address)
        {
            Address = address;
        }

        public string Address { get; }
    }

    public class Sms
    {
        public Sms(string number)
        {
            Number = number;
        }

        public string Number { get; }
    }

    /// <summary>How the portal notifies a signer: by the given e-mail and/or SMS.</summary>
    public class Notifications
    {
        public Notifications(Email email, Sms sms)
        {
            Email = email;
            Sms = sms;
        }

        public Notifications(Sms sms, Email email) : this(email, sms)
        {
        }

        public Email Email { get; }
        public Sms Sms { get; }
    }

    /// <summary>The portal looks the signer's contact details up itself.</summary>
    public class NotificationsUsingLookup
    {
    }

    public class Signer
    {
        public Signer(PersonalIdentificationNumber personalIdentificationNumber, Notifications notifications)
        {
            PersonalIdentificationNumber = personalIdentificationNumber;
            Notifications = notifications;
        }

        public Signer(PersonalIdentificationNumber personalIdentificationNumber, NotificationsUsingLookup notificationsUsingLookup)
        {
            PersonalIdentificationNumber = personalIdentificationNumber;
            NotificationsUsingLookup = notificationsUsingLookup;
        }

        public PersonalIdentificationNumber PersonalIdentificationNumber { get; }
        public Notifications Notifications { get; }
        public NotificationsUsingLookup NotificationsUsingLookup { get; }
        public OnBehalfOf OnBehalfOf { get; set; }
    }

    public class PollingQueue
    {
        public PollingQueue(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Sender
    {
        public Sender(string organizationNumber) : this(organizationNumber, null)
        {
        }

        public Sender(string organizationNumber, PollingQueue pollingQueue)
        {
            OrganizationNumber = organizationNumber;
            PollingQueue = pollingQueue;
        }

        public string OrganizationNumber { get; }
        public PollingQueue PollingQueue { get; }
    }

    public class Environment
    {
        private Environment(string url)
        {
            Url = new Uri(ConfigurationManager.AppSettings["Digipost.Signature.Api.Url"] ?? url);
        }

        public Uri Url { get; }

        public static Environment DifiTest => new Environment("https://api.difitest.signering.posten.no/api/");
        public static Environment Production => new Environment("https://api.signering.posten.no/api/");
    }

    public class CertificateValidationPreferences
    {
        public bool ValidateSenderCertificate { get; set; } = true;
    }

    public class ClientConfiguration
    {
        /// <summary>
        /// The documentBundleProcessors and clientSettings arguments are taken but dropped, and
        /// nothing keeps them. In this stub no processor ever sees the document bundle a job sends,
        /// unlike the Digipost client, which hands each bundle to the processors it is configured
        /// with.
        /// </summary>
        public ClientConfiguration(Environment environment, X509Certificate2 certificate, Sender globalSender, object documentBundleProcessors, object clientSettings)
        {
            Environment = environment;
            Certificate = certificate;
            GlobalSender = globalSender;
        }

        public Environment Environment { get; }
        public X509Certificate2 Certificate { get; }
        public Sender GlobalSender { get; }
        public CertificateValidationPreferences CertificateValidationPreferences { get; } = new CertificateValidationPreferences();
    }

    public class PadesReference
    {
        public PadesReference(Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }

    public class XadesReference
    {
        public XadesReference(Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }

    public class CancellationReference
    {
        public CancellationReference(Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }

    public class ConfirmationReference
    {
        public ConfirmationReference(Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }
}

namespace Digipost.Signature.Api.Client.Portal.Enums
{
    public enum JobStatus
    {
        INPROGRESS,
        COMPLETED,
        CANCELLED,
        FAILED
    }
}

namespace Digipost.Signature.Api.Client.Portal
{
    using Digipost.Signature.Api.Client.Core;

    public class Job
    {
        public Job(string title, List<Document> documents, List<Signer> signers, string reference, Sender sender)
        {
            Title = title;
            Documents = documents;
            Signers = signers;
            Reference = reference;
            Sender = sender;
        }

        public string Title { get; }
        public List<Document> Documents { get; }
        public List<Signer> Signers { get; }
        public string Reference { get; }
        public Sender Sender { get; }
    }

    public class JobResponse
    {
        public long JobId { get; set; }
        public string JobReference { get; set; }
        public CancellationReference CancellationReference { get; set; }
    }

    public class Signature
    {
        public string Signer { get; set; }
        public XadesReference XadesReference { get; set; }
    }

    public class JobStatusChanged
    {
        public long JobId { get; set; }
        public string JobReference { get; set; }
        public JobStatus Status { get; set; }
        public List<Signature> Signatures { get; set; } = new List<Signature>();
        public PadesReference PadesReference { get; set; }
        public ConfirmationReference ConfirmationReference { get; set; }
    }

    public class PortalClient
    {
        private readonly ClientConfiguration _configuration;
        private readonly HttpClient _http;

        public PortalClient(ClientConfiguration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            var handler = new HttpClientHandler();
            if (configuration.Certificate != null)
                handler.ClientCertificates.Add(configuration.Certificate);
            _http = new HttpClient(handler);
        }

        private Sender SenderOf(Sender sender)
        {
            return sender ?? _configuration.GlobalSender;
        }

        private Uri JobsUrl(Sender sender)
        {
            return new Uri(_configuration.Environment.Url, SenderOf(sender).OrganizationNumber + "/portal/signature-jobs");
        }

        public async Task<JobResponse> Create(Job job)
        {
            var body = new JObject
            {
                ["title"] = job.Title,
                ["reference"] = job.Reference,
                ["documents"] = new JArray(job.Documents.Select(d => new JObject { ["title"] = d.Title, ["fileType"] = d.FileType.ToString(), ["content"] = Convert.ToBase64String(d.Bytes) })),
                ["signers"] = new JArray(job.Signers.Select(s => new JObject
                {
                    ["personalIdentificationNumber"] = s.PersonalIdentificationNumber.Value,
                    ["email"] = s.Notifications?.Email?.Address,
                    ["sms"] = s.Notifications?.Sms?.Number,
                    ["onBehalfOf"] = s.OnBehalfOf.ToString()
                }))
            };
            if (SenderOf(job.Sender).PollingQueue != null)
                body["pollingQueue"] = SenderOf(job.Sender).PollingQueue.Name;

            using (var response = await _http.PostAsync(JobsUrl(job.Sender), new StringContent(body.ToString(), Encoding.UTF8, "application/json")).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                JObject json = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                return new JobResponse
                {
                    JobId = (long)json["signatureJobId"],
                    JobReference = (string)json["reference"] ?? job.Reference,
                    CancellationReference = new CancellationReference(new Uri((string)json["cancellationUrl"]))
                };
            }
        }

        /// <summary>The next status change in the sender's queue; with none waiting, a job still in progress.</summary>
        public async Task<JobStatusChanged> GetStatusChange(Sender sender)
        {
            var url = new Uri(JobsUrl(sender) + "/status" + (SenderOf(sender)?.PollingQueue != null ? "?polling_queue=" + Uri.EscapeDataString(SenderOf(sender).PollingQueue.Name) : ""));
            using (var response = await _http.GetAsync(url).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.NoContent)
                    return new JobStatusChanged { Status = JobStatus.INPROGRESS };
                JObject json = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                return new JobStatusChanged
                {
                    JobId = (long)json["signatureJobId"],
                    JobReference = (string)json["reference"],
                    Status = (JobStatus)Enum.Parse(typeof(JobStatus), (string)json["status"], true),
                    Signatures = (json["signatures"] as JArray ?? new JArray()).Select(s => new Signature
                    {
                        Signer = (string)s["signer"],
                        XadesReference = s["xadesUrl"] != null ? new XadesReference(new Uri((string)s["xadesUrl"])) : null
                    }).ToList(),
                    PadesReference = json["padesUrl"] != null ? new PadesReference(new Uri((string)json["padesUrl"])) : null,
                    ConfirmationReference = json["confirmationUrl"] != null ? new ConfirmationReference(new Uri((string)json["confirmationUrl"])) : null
                };
            }
        }

        public async Task Confirm(ConfirmationReference confirmationReference)
        {
            using (var response = await _http.PostAsync(confirmationReference.Url, new StringContent("")).ConfigureAwait(false))
                response.EnsureSuccessStatusCode();
        }

        public async Task Cancel(CancellationReference cancellationReference)
        {
            using (var response = await _http.PostAsync(cancellationReference.Url, new StringContent("")).ConfigureAwait(false))
                response.EnsureSuccessStatusCode();
        }

        public Task<Stream> GetPades(PadesReference padesReference)
        {
            return _http.GetStreamAsync(padesReference.Url);
        }

        public Task<Stream> GetXades(XadesReference xadesReference)
        {
            return _http.GetStreamAsync(xadesReference.Url);
        }
    }
}
