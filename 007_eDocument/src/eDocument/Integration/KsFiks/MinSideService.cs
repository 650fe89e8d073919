/*
 * Publishes form drafts and submitted forms to KS Fiks Innsyn (MinSide) and deletes them there.
 * Each public method parses the customer's JsonProperties, builds an Innsyn request with a head
 * and organisation id from the "ksMinSide" object plus a message id, reads the Maskinporten client
 * id and certificate thumbprint from app settings, sends the request, logs the reply and throws on
 * a non-success status. Drafts use an id hashed from the instance id, while submitted forms use
 * the instance id itself. Because of this, Save, DeleteDraft and Delete all address the same
 * draft. Any missing setting throws before a request is sent.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;
using eDocument.Controls;
using eDocument.Core.Model;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using eDocument.DOM;
using Common.Logging;

namespace eDocument.Integration.KsFiks
{
    public class MinSideService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MinSideService).FullName);
        /// <summary>
        /// Builds the draft metadata (title, viewer URL, change time, recipient, sender), adds the
        /// user's identity and security level, and sends it with SendDraf. A non-success reply is
        /// rethrown with its body deserialized as JSON.
        /// </summary>
        public async Task Save(eDocument.DOM.priroRo form, IConsumer customer, ICoreModel model, IInstance instance)
        {
            // Parsed again on every call; malformed JSON makes JObject.Parse throw before any
            // request is built.
            var customerProperties = JObject.Parse(customer.JsonProperties);

            MeldingsMetadataDraft metadata = new MeldingsMetadataDraft();
            metadata.tittel = form.Caption;
            metadata.url = GetDraftUrl(customer, model);
            // The value is in milliseconds since the Unix epoch, whatever the variable name says.
            long unixTimeSeconds = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            metadata.endretDato = unixTimeSeconds;
            metadata.mottaker = customer.Name;
            var avsender = GetAvsender(form, model);
            // An empty string passes this check and is still assigned; only null leaves the sender
            // unset.
            if(avsender != null)
                metadata.avsender = avsender;

            Innsyn innsyn = new Innsyn();
            innsyn.Head = GetHead(customerProperties);
            innsyn.MeldingsMetadataDraft = metadata;
            innsyn.EksponertFor = GetEksponertFor(form, model);
            // This must be the same hashed id that DeleteDraft and Delete compute, or a later
            // delete would miss this draft.
            innsyn.MeldingId = GetDraftInstanceID(instance);
            innsyn.FiksOrganisasjonId = GetFiksOrganisasjonId(customerProperties);
            innsyn.Sikkerhetsnivå = model.AuthenticatedUserSecurityLevel;

            // Reading the client id and thumbprint here throws on missing config before anything
            // is sent.
            SetMaskinportenConfiguration(innsyn);
            var response = await innsyn.SendDraf();
            var responsemessage = await response.Content.ReadAsStringAsync();
            Log.Debug("Save:" + responsemessage + "InstanceId: " + instance.Id.ToString());
            if (!response.IsSuccessStatusCode)
            {
                var responsemessageJson = JsonConvert.DeserializeObject(responsemessage);
                throw new Exception($"KS Innsyn response:\n{responsemessageJson} ");
            }
        }

        /// <summary>
        /// Tries three sources for the sender name in order: the AM.FORNAVN/AM.ETTERNAVN fields,
        /// then the AM.KONTAKT.FORNAVN/ETTERNAVN fields, then a single AM.NAVN field. Each step
        /// runs only when the previous one gave null or empty. Only the last step filters on the
        /// field being visible.
        /// </summary>
        private static string GetAvsender(priroRo form, ICoreModel model)
        {
            string avsender = string.Empty;
            var firstnameField = form.GetField<InputField>(@field => @field.Noark4Type == "AM.FORNAVN");
            var lastnameField = form.GetField<InputField>(@field => @field.Noark4Type == "AM.ETTERNAVN");
            avsender = getFullNameFromNameFields(model, firstnameField, lastnameField);
            
            if (string.IsNullOrEmpty(avsender))
            {
                firstnameField = form.GetField<InputField>(@field => @field.Noark4Type == "AM.KONTAKT.FORNAVN");
                lastnameField = form.GetField<InputField>(@field => @field.Noark4Type == "AM.KONTAKT.ETTERNAVN");
                avsender = getFullNameFromNameFields(model, firstnameField, lastnameField);
            }

            if (string.IsNullOrEmpty(avsender))
            {
                var avsenderField = form.GetField<InputField>(@field => @field.Noark4Type == "AM.NAVN" && @field.EvaluateVisible(model, null, false, true));
                if (avsenderField != null)
                {
                    avsender = avsenderField.GetStringValue(model, null);
                }
            }

            return avsender;
        }

        /// <summary>
        /// Joins the two values with one space; first "X" and last "Y" give "X Y", a missing or
        /// empty first name gives just "Y", and no fields give "".
        /// </summary>
        private static string getFullNameFromNameFields(ICoreModel model, InputField firstname, InputField lastname)
        {
            string name = "";
            if (firstname != null)
                name = firstname.GetStringValue(model, null);
            if (lastname != null)
            {
                if (string.IsNullOrEmpty(name))
                    name = lastname.GetStringValue(model, null);
                else
                    name += " " + lastname.GetStringValue(model, null);
            }

            return name;
        }


        /// <summary>
        /// Sends the submitted form as a message with a reference to its PDF download link, then
        /// removes the matching draft.
        /// </summary>
        public async Task Submit(eDocument.DOM.priroRo form, IConsumer customer, ICoreModel model, IInstance instance, string skjemafilNedlastingslenke)
        {
            var customerProperties = JObject.Parse(customer.JsonProperties);
            Skjemafil skjemafil = new Skjemafil();
            skjemafil.nedlastingslenke = skjemafilNedlastingslenke;
            skjemafil.filnavn = form.Caption;
            skjemafil.mimeType = "application/pdf";
            // A fixed size of 500000 is sent; it is not measured from the file.
            skjemafil.size = 500000;
            MeldingsMetadata metadata = new MeldingsMetadata();
            metadata.versjon = "innsendtskjemaV1";
            metadata.type = "innsendtskjema";
            metadata.tittel = form.Caption;
            metadata.mottaker = customer.Name;
            long unixTimeSeconds = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            metadata.innsendtdato = unixTimeSeconds;
            metadata.skjemafil = skjemafil;
            var avsender = GetAvsender(form, model);
            if (avsender != null)
                metadata.avsender = avsender;


            Innsyn innsyn = new Innsyn();
            innsyn.Head = GetHead(customerProperties);
            // Submitted messages use the plain instance id; Delete relies on this when choosing
            // the id for a submitted instance.
            innsyn.MeldingId = instance.Id.ToString();
            innsyn.FiksOrganisasjonId = GetFiksOrganisasjonId(customerProperties);
            innsyn.Skjemafil = skjemafil;
            innsyn.MeldingsMetadata = metadata;
            innsyn.EksponertFor = GetEksponertFor(form, model);
            innsyn.Sikkerhetsnivå = model.AuthenticatedUserSecurityLevel;

            SetMaskinportenConfiguration(innsyn);
            
            var response = await innsyn.SendMessage();
            var responsemessage = await response.Content.ReadAsStringAsync();
            Log.Debug("Submit:" + responsemessage + "InstanceId: " + instance.Id.ToString());
            if (!response.IsSuccessStatusCode)
            {
                // Unlike the other methods, this includes the raw reply body instead of
                // deserializing it.
                throw new Exception("KS Innsyn deserialize problems:\n" + responsemessage);
            }

            // This runs only after a successful submit; if the draft delete fails, it throws even
            // though the submission was accepted.
            await DeleteDraft(customer, instance);
        }

        /// <summary>
        /// Deletes the "skjemakladd" message for the instance's hashed draft id; only the head,
        /// organisation id and message id are needed.
        /// </summary>
        public async Task DeleteDraft(IConsumer customer, IInstance instance)
        {
            var customerProperties = JObject.Parse(customer.JsonProperties);

            Innsyn innsyn = new Innsyn();
            innsyn.Head = GetHead(customerProperties);
            innsyn.FiksOrganisasjonId= GetFiksOrganisasjonId(customerProperties);
            innsyn.MeldingId = GetDraftInstanceID(instance);

            SetMaskinportenConfiguration(innsyn);

            var response = await innsyn.DeleteMessage("skjemakladd");
            var responsemessage = await response.Content.ReadAsStringAsync();
            Log.Debug("Delete:" + responsemessage + "InstanceId: " + instance.Id.ToString());
            if (!response.IsSuccessStatusCode)
            {
                var responsemessageJson = JsonConvert.DeserializeObject(responsemessage);
                throw new Exception($"KS Innsyn response:\n{responsemessageJson} ");
            }
        }

        /// <summary>
        /// Picks the id and message type from IsSubmitted: a submitted instance uses its plain id
        /// with "innsendtskjema", and any other uses the hashed draft id with "skjemakladd",
        /// matching what Submit and Save sent.
        /// </summary>
        public async Task Delete(IConsumer customer, IInstance instance)
        {
            var customerProperties = JObject.Parse(customer.JsonProperties);

            Innsyn innsyn = new Innsyn();
            innsyn.Head = GetHead(customerProperties);
            innsyn.FiksOrganisasjonId = GetFiksOrganisasjonId(customerProperties);

            if (!instance.IsSubmitted)
            {
                innsyn.MeldingId = GetDraftInstanceID(instance);
            }
            else
            {
                innsyn.MeldingId = instance.Id.ToString();
            }
            SetMaskinportenConfiguration(innsyn);

            var response = await innsyn.DeleteMessage(instance.IsSubmitted ? "innsendtskjema" : "skjemakladd");
            var responsemessage = await response.Content.ReadAsStringAsync();
            Log.Debug("Delete:" + responsemessage + "InstanceId: " + instance.Id.ToString());
            if (!response.IsSuccessStatusCode)
            {
                var responsemessageJson = JsonConvert.DeserializeObject(responsemessage);
                throw new Exception($"KS Innsyn response:\n{responsemessageJson} ");
            }
        }

        /// <summary>
        /// Gives a stable id for each instance: it appends "_draft", takes the MD5 of the text's
        /// bytes in Encoding.Default, and turns the 16-byte hash into a Guid. The Guid stores its
        /// first three groups little-endian, so the string is not the hash bytes in order.
        /// </summary>
        private static string GetDraftInstanceID(IInstance instance)
        {
            string sourceID = instance.Id.ToString() + "_draft";
            using (MD5 md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(System.Text.Encoding.Default.GetBytes((sourceID)));
                var guid = new Guid(hash);
                return guid.ToString();
            }
        }

        /// <summary>
        /// Adds a trailing slash when the setting lacks one, so "base" and "base/" both give
        /// "base/{Username}/cases/{ReferenceNumber}".
        /// </summary>
        private static string GetDraftUrl(IConsumer customer, ICoreModel model)
        {
            var eDocumentBaseUrl = ConfigurationManager.AppSettings["eDocument.Api.ViewerHostApplicationUrl"];
            if (string.IsNullOrWhiteSpace(eDocumentBaseUrl))
            {
                throw new Exception("Ks Minside eDocument.Api.ViewerHostApplicationUr is not set in web.config.");
            }
            if (!eDocumentBaseUrl.EndsWith("/"))
                eDocumentBaseUrl = eDocumentBaseUrl + "/";
            var url = eDocumentBaseUrl + customer.Username + "/cases/" + model.ReferenceNumber;
            return url;
        }

        /// <summary>
        /// Client_id is checked first, so when both settings are missing the error names Client_id.
        /// </summary>
        private static void SetMaskinportenConfiguration(Innsyn innsyn)
        {
            innsyn.Client_id = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.Client_id"];
            if (string.IsNullOrWhiteSpace(innsyn.Client_id))
            {
                throw new Exception("Ks Minside Client_id is not set in web.config.");
            }
            innsyn.KlientSertifikatThumbprint = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.KlientSertifikatThumbprint"];
            if(string.IsNullOrWhiteSpace(innsyn.KlientSertifikatThumbprint))
            {
                throw new Exception("Ks Minside KlientSertifikatThumbprint is not set in web.config.");
            }
        }

        private static string GetFiksOrganisasjonId(JObject customerProperties)
        {
            // The null-conditional lookups turn a missing "ksMinSide" object or key into null,
            // which then throws below.
            var fiksOrganisasjonId = customerProperties["ksMinSide"]?["fiksOrganisasjonId"]?.ToString();
            
            if (string.IsNullOrWhiteSpace(fiksOrganisasjonId))
            {
                throw new Exception("Ks Minside FiksOrganisasjonId is not set in administrator.");
            }
            return fiksOrganisasjonId;
        }

        /// <summary>
        /// Identifies the recipient by the authenticated user id, sent with identifier type
        /// FODSELSNUMMER; it throws when that id is null or empty.
        /// </summary>
        private static EksponertFor GetEksponertFor(priroRo form, ICoreModel model)
        {
            string fnr = model.AuthenticatedUserId;
            if (string.IsNullOrEmpty(fnr))
            {
                throw new Exception("Ks Minside can not get FODSELSNUMMER for user");
            }
            EksponertFor eksponertFor = new EksponertFor();
            eksponertFor.identifikatorType = "FODSELSNUMMER";
            eksponertFor.verdi = fnr;
            return eksponertFor;
        }

        /// <summary>
        /// Both credentials come from the "ksMinSide" object; the id is checked before the
        /// password, so the first missing one is the one reported.
        /// </summary>
        private static Head GetHead(JObject customerProperties)
        {
            Head head = new Head();
            var integrasjonsid = customerProperties["ksMinSide"]?["integrasjonsId"]?.ToString();

            if (string.IsNullOrWhiteSpace(integrasjonsid))
            {
                throw new Exception("Ks Minside Integrasjonsid is not set in administrator.");
            }
            head.IntegrasjonId = integrasjonsid;

            var integrasjonpasord = customerProperties["ksMinSide"]?["integrasjonsPwd"]?.ToString();
            if (string.IsNullOrWhiteSpace(integrasjonpasord))
            {
                throw new Exception("Ks Minside Interasjonspassord is not set in administrator.");
            }
            head.IntegrasjonPassord = integrasjonpasord;
            return head;
        }
    }
}
