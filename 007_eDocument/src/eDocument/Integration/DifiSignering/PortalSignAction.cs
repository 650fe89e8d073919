/*
 * Creates a Difi portal signing job for a document's PDF and later reports that job's status back
 * to the workflow. In a new run, ExecuteAsync turns each portal SignJob's signers into library
 * Signer objects, sends one job to the portal through a PortalClient built by
 * GetClientConfiguration, and posts a DifiSignJob row to the backend at ApplicationPath, after
 * which the run stays pending. In any later run it reads that row back by the document's reference
 * number and maps its completion and error flags to a result. GetPadesDocument and
 * GetXadesDocument build the same kind of configuration to fetch signed documents by reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Integration.MetaGenerator;
using eDocument.Model;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Digipost.Signature.Api.Client.Core;
using Digipost.Signature.Api.Client.Core.Enums;
using Digipost.Signature.Api.Client.Core.Identifier;
using Digipost.Signature.Api.Client.Portal;

using Common.Logging;

namespace eDocument.Integration.DifiSignering
{
	[Action(typeof(XmlResponseItem), typeof(PdfResponseItem),
		Caption = "DIFI signering",
		IsSendAction = false)]
	public class PortalSignAction : IVapourAction
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(PortalSignAction).FullName);

		/// <summary>
		/// Base address of the backend service; routes that start with a slash are appended to it
		/// by plain string concatenation.
		/// </summary>
		public static string ApplicationPath = Properties.Settings.Default.eDocument_Integration_eSignering_Api;


		public Task<Result> Execute(IActionContext context)
			=> ExecuteAsync(context);

		public async Task<Result> ExecuteAsync(IActionContext context)
		{
			// The configuration is built before the mode switch, so the certificate store is read
			// even on runs that only check status.
			ClientConfiguration clientConfiguration = GetClientConfiguration(context.InvokerConsumer.OrgNo);
			PortalClient portalClient = new PortalClient(clientConfiguration);

			// New runs collect signers and create the portal job; every other mode only asks
			// the backend for the stored job status.
			switch (context.ProcessModes)
			{
				case ProcessModes.New:
					if (context.Document.MetaGenerators == null)
						return Result.Success("No meta-generators found.");

					// Only SignJobs of type Portal contribute signers; Direct ones are ignored
					// here.
					var signJobs = context.Document.MetaGenerators.OfType<SignJob>().Where(signer => signer.Type == SignJob.SignType.Portal);

					// The early return also needs a non-blank org number; with no portal jobs and
					// a blank one, execution continues, collects no signers and ends with "No
					// signJob created."
					if (!signJobs.Any() && !String.IsNullOrWhiteSpace(context.InvokerConsumer.OrgNo))
						return Result.Success("No signJobs with type portal.");

					List<Document> documentToSign = new List<Document>();
					// One PDF is signed, titled by the first SignJob of any type among the
					// meta-generators, with its bytes taken from the PdfResponseItem.
					documentToSign.Add(new Document(
						context.Document.MetaGenerators.OfType<SignJob>().Select(x => x.Title).FirstOrDefault(),
						Digipost.Signature.Api.Client.Core.FileType.Pdf,
						context.GetResponseItem<PdfResponseItem>().GetData(context)));

					List<Signer> difiSigners = new List<Signer>();

					foreach (var signJob in signJobs)
					{
						if (signJob.IsJobCreated(context.CoreModel))
						{
							signJob.GetSignStatus(context.CoreModel);

							continue;
						}

						foreach (var signJobPerson in signJob.Signers)
						{
							// A Person with no number box at all fails the whole action, whereas a
							// box whose value is blank is skipped below.
							if (signJobPerson.SocialSecurityNumber == null)
								return Result.FailedFormat("SignJob {0} has no SocialSecurityNumber", signJob.Caption);

							string ssno = signJobPerson.SocialSecurityNumber.GetStringValue(context.CoreModel, null);

							if (String.IsNullOrWhiteSpace(ssno))
								continue; // we assume that this assignment contains a normpath, so we simply ignore it

							PersonalIdentificationNumber personalIdentificationNumber = new PersonalIdentificationNumber(ssno);

							Email email = null;
							if (signJobPerson.Email != null && !signJobPerson.Email.IsEmpty(context.CoreModel, null))
								email = new Email(signJobPerson.Email.GetStringValue(context.CoreModel, null));

							Sms sms = null;
							if (signJobPerson.Sms != null && !signJobPerson.Sms.IsEmpty(context.CoreModel, null))
								sms = new Sms(signJobPerson.Sms.GetStringValue(context.CoreModel, null));

							// Notifications follow what was filled in: e.g. only an email gives
							// Notifications(email, null), only an SMS gives Notifications(sms,
							// null), and neither gives NotificationsUsingLookup; every signer is
							// marked OnBehalfOf.Other.
							Signer difiSigner;
							if (email != null && sms != null)
								difiSigner = new Signer(personalIdentificationNumber, new Notifications(email, sms)) { OnBehalfOf = OnBehalfOf.Other };
							else if (email != null)
								difiSigner = new Signer(personalIdentificationNumber, new Notifications(email, (Sms)null)) { OnBehalfOf = OnBehalfOf.Other };
							else if (sms != null)
								difiSigner = new Signer(personalIdentificationNumber, new Notifications(sms, (Email)null)) { OnBehalfOf = OnBehalfOf.Other };
							else
								difiSigner = new Signer(personalIdentificationNumber, new NotificationsUsingLookup()) { OnBehalfOf = OnBehalfOf.Other };

							difiSigners.Add(difiSigner);

							email = null; sms = null;
						}
					}

					// Signers from every portal SignJob go into a single portal job; if every
					// person was skipped, no job is created.
					if (difiSigners.Any())
					{
						// The core model's reference number becomes the job reference, and the
						// status branch later looks the backend row up by that same number.
						var portalJob = new Digipost.Signature.Api.Client.Portal.Job(
							context.Document.MetaGenerators.OfType<SignJob>().Select(x => x.Title).FirstOrDefault(),
							documentToSign,
							difiSigners,
							context.CoreModel.ReferenceNumber,
							(Sender)null);

						var portalJobResponse = await portalClient.Create(portalJob).ConfigureAwait(continueOnCapturedContext: false);

						Uri signeringCancelRef = portalJobResponse.CancellationReference.Url;

						// The row stores the portal job reference, the cancellation URL, the
						// instance and the encryption key, with both flags false so the status
						// branch reports Pending until the backend sets IsCompleted.
						DifiSignJob signJobRow = new DifiSignJob
						{
							Id = Guid.NewGuid(),
							RefId = portalJobResponse.JobReference,
							CancelReference = signeringCancelRef.ToString(),
							InstanceId = context.Instance.Id,
							IsCompleted = false,
							IsError = false,
							EncryptionKey = context.CoreModel.EncryptionKey,
							JobCreatedDate = DateTime.Now
						};

						var client = new HttpClient();
						var json = JsonConvert.SerializeObject(signJobRow);
						var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
						var response = await client.PostAsync(ApplicationPath + "/difiSign/createSignJob", httpContent).ConfigureAwait(continueOnCapturedContext: false);
						// A non-success reply throws here, so the portal job already exists but
						// the action ends in an exception instead of Pending.
						response.EnsureSuccessStatusCode();

						Log.Debug("Created multisignature job: " + portalJobResponse.JobReference);

						return Result.Pending("Created pending SignJobs.");
					}

					return Result.Success("No signJob created.");

				default:
				{
					// Every mode other than New asks the backend by reference number and does not
					// contact the portal.
					var client1 = new HttpClient();
					var response1 = await client1.GetAsync(ApplicationPath + "/difiSign/getSignJobStatus/" + context.CoreModel.ReferenceNumber).ConfigureAwait(continueOnCapturedContext: false);
					response1.EnsureSuccessStatusCode();

					var result = await response1.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
					var signJobRow = JsonConvert.DeserializeObject<DifiSignJob>(result);

					// A body that deserializes to null, such as the JSON literal null, fails the
					// action.
					if (signJobRow == null)
						return Result.Failed("SignJobFailed: could not be found");

					bool isPending = !signJobRow.IsCompleted;

					if (isPending)
						return Result.Pending(String.Empty);

					// A completed job with IsError set still counts as Success; only the message,
					// which carries the row Id, tells it apart.
					if (signJobRow.IsError)
						return Result.Success(String.Format("One ore more signers did not sign: {0}", signJobRow.Id));

					return Result.Success("All signers signed.");
				}
			}
		}

		public static ClientConfiguration GetClientConfiguration(string orgno)
		{
			// Returns null instead of throwing when no thumbprint is configured or when no
			// matching certificate is found.
			string thumbprint = Properties.Settings.Default.eDocument_Server_Difi_Signering_CertificateThumbprint;

			if (String.IsNullOrEmpty(thumbprint))
			{
				Log.Error("Skipping difi signering init because no cert thumbrpint was set in web.config.");
				return null;
			}

			var certStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
			X509Certificate2 cert = null;

			try
			{
				certStore.Open(OpenFlags.ReadOnly);

				X509Certificate2Collection certCollection = certStore.Certificates;

				//
				// Hent ut aktuelt sertifikat ved å søke på thumbprint:
				//
				X509Certificate2Collection valgteSertifikater = certCollection.Find(
					X509FindType.FindByThumbprint, thumbprint, validOnly: false);

				// The search used validOnly: false, so expired or untrusted certificates also
				// match; only the first match is taken.
				if (valgteSertifikater != null && valgteSertifikater.Count != 0)
					cert = valgteSertifikater[0];
			}
			finally
			{
				// Closing in finally releases the store even if Find throws.
				certStore.Close();
			}

			if (cert == null)
				return null;

			// miljø
			bool isTest = false;
			// If the setting is missing or not a boolean, TryParse leaves isTest false and
			// Production is chosen, the opposite of the scheduler's default.
			bool.TryParse(Properties.Settings.Default.eDocument_Server_Difi_Signering_IsTest, out isTest);

			string pollingQueueName = Properties.Settings.Default.eDocument_Integration_eSignering_pollingQueue;

			// With a polling queue name the Sender is tied to that named queue; otherwise it
			// carries only the org number.
			Sender sender = string.IsNullOrEmpty(pollingQueueName)
				? new Sender(orgno)
				: new Sender(orgno, new PollingQueue(pollingQueueName));

			ClientConfiguration clientConfiguration = new ClientConfiguration(
				isTest ? Digipost.Signature.Api.Client.Core.Environment.DifiTest : Digipost.Signature.Api.Client.Core.Environment.Production,
				cert, sender, null, null);

			clientConfiguration.CertificateValidationPreferences.ValidateSenderCertificate = false;

			return clientConfiguration;
		}

		/// <summary>
		/// Exceptions from the portal call propagate to the caller.
		/// </summary>
		public static async Task<Stream> GetPadesDocument(string orgno, PadesReference padesRef)
		{
			ClientConfiguration clientConfiguration = GetClientConfiguration(orgno);
			PortalClient portalClient = new PortalClient(clientConfiguration);

			var pades = await portalClient.GetPades(padesRef).ConfigureAwait(continueOnCapturedContext: false);

			return pades;
		}

		public static async Task<Stream> GetXadesDocument(string orgno, XadesReference xadesRef)
		{
			// Any exception is swallowed, and the caller receives a null stream.
			try
			{
				ClientConfiguration clientConfiguration = GetClientConfiguration(orgno);
				PortalClient portalClient = new PortalClient(clientConfiguration);

				var xades = await portalClient.GetXades(xadesRef).ConfigureAwait(continueOnCapturedContext: false);

				return xades;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Round-trips the action's public instance members through JSON; PopulateObject overwrites
		/// only the properties present in the JSON.
		/// </summary>
		public JObject JsonSerialize() => JObject.FromObject(this);

		public void JsonDeserialize(JObject json) => JsonConvert.PopulateObject(json.ToString(), this);
	}
}
