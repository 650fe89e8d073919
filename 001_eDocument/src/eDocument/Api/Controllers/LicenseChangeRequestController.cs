/*
 * Takes a license change request posted as JSON and handles it according to the installation type.
 * On-premise installs store the request in the local database and then email every super admin.
 * Any other install forwards the request to the master API instead. Before forwarding, the
 * customer id is swapped for that customer's license key. PersistToDb accepts either form: it
 * looks the customer up by LicenseKey when one is present, and by CustomerId otherwise. Each
 * helper opens its own PriroroContext. GetFromMasterApi and GetFromDb read a stored request back,
 * one from the master and one from the local database.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using eDocument.Api.Filters;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ConfigurationSettings = eDocument.Server.Common.ConfigurationSettings;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// Licence-change endpoint; the licence handler is resolved from the global service locator on
    /// every access rather than held in a field.
    /// </summary>
    public class LicenseChangeRequestController : ApiController
    {
        /// <summary>
        /// The licence handler of the API's container.
        /// </summary>
        private static LicenseHandler LicenseHandler => Global.State.ServiceLocator.Resolve<LicenseHandler>();


        // POST adminSetLicenseChangeRequest
        [AcceptVerbs("POST")]
        [Route("adminSetLicenseChangeRequest")]
        [CacheControl(false)]
        public HttpResponseMessage AdminSetLicenseChangeRequest([FromBody] JObject request)
        {
            // The JObject is turned back into text and deserialized, so fields absent from the
            // body keep their default values.
            var licenseChangeRequest = JsonConvert.DeserializeObject<LicenseChangeRequest>(request.ToString());
            var installationType = LicenseHandler.GetInstallationType();

            // Only OnPremise stores locally; every other installation type goes to the master API.
            // The 200 below is returned only when neither helper throws.
            if (installationType == LicenseHandler.InstallationType.OnPremise)
            {
                PersistToDb(licenseChangeRequest);
            }
            else
            {
                SetToMasterApi(licenseChangeRequest);
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }

        private void SetToMasterApi(LicenseChangeRequest licenseChangeRequest)
        {
            // No separator is inserted before the endpoint name, so the configured MasterUrl must
            // already end with one.
            string masterUrl = ConfigurationSettings.Instance.MasterUrl;
            masterUrl += "apiSetLicenseChangeRequest";

            var client = new HttpClient
            {
                BaseAddress = new Uri(masterUrl)
            };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            using (var priroroContext = new PriroroContext())
            {
                // Single throws when the id matches no customer or several, so an unknown
                // CustomerId fails the call before anything is sent.
                var customer = priroroContext.Customers.Single(c => c.Id == licenseChangeRequest.CustomerId);

                // The receiver gets the license key instead of a customer id, which is the form
                // PersistToDb resolves through its LicenseKey branch.
                licenseChangeRequest.CustomerId = Guid.Empty;
                licenseChangeRequest.LicenseKey = customer.LicenseKey;

                var httpRequest = new HttpRequestMessage(HttpMethod.Post, masterUrl)
                {
                    Content = new StringContent(JsonConvert.SerializeObject(licenseChangeRequest), Encoding.UTF8, "application/json")
                };
                // Waits synchronously on the send, so the action returns only after the master has
                // answered.
                var httpResponse = client.SendAsync(httpRequest).Result;

                // A non-success status from the master throws, so the caller gets an error rather
                // than the OK below.
                httpResponse.EnsureSuccessStatusCode();
            }
        }

        private void PersistToDb(LicenseChangeRequest licenseChangeRequest)
        {
            using (var priroroContext = new PriroroContext())
            {
                // An existing row with the same Id is updated in place instead of a second row
                // being inserted.
                var dbChangeRequest = priroroContext.LicenseChangeRequests.SingleOrDefault(r => r.Id == licenseChangeRequest.Id);
                Customer customer;

                // When a license key arrives, the customer is found by key and its Id is written
                // back so a newly inserted row carries the right CustomerId.
                if (licenseChangeRequest.LicenseKey.HasValue)
                {
                    customer = priroroContext.Customers.Single(c => c.LicenseKey == licenseChangeRequest.LicenseKey);
                    licenseChangeRequest.CustomerId = customer.Id;
                }
                else
                    customer = priroroContext.Customers.Single(c => c.Id == licenseChangeRequest.CustomerId);

                if (dbChangeRequest != null)
                {
                    // Only the fields assigned here overwrite the stored row; other properties,
                    // such as CustomerId and the contact fields, keep their stored values.
                    dbChangeRequest.LicenseMaxCustomerCount = licenseChangeRequest.LicenseMaxCustomerCount;
                    dbChangeRequest.LicenseMaxPriroroCaseAdminUserCount = licenseChangeRequest.LicenseMaxPriroroCaseAdminUserCount;
                    dbChangeRequest.LicenseMaxAdminUserCount = licenseChangeRequest.LicenseMaxAdminUserCount;
                    dbChangeRequest.LicenseMaxDesignerAdminUserCount = licenseChangeRequest.LicenseMaxDesignerAdminUserCount;
                    dbChangeRequest.LicenseMaxActiveFormsCount = licenseChangeRequest.LicenseMaxActiveFormsCount;
                    dbChangeRequest.Modules = licenseChangeRequest.Modules;
                    dbChangeRequest.AdminUserOnPremiseEmail = licenseChangeRequest.AdminUserOnPremiseEmail;
                    dbChangeRequest.AdminUserId = licenseChangeRequest.AdminUserId;
                    dbChangeRequest.CreatedOn = licenseChangeRequest.CreatedOn;
                }
                else
                {
                    // A new request is inserted as the incoming object itself.
                    priroroContext.LicenseChangeRequests.Add(licenseChangeRequest);
                }

                // Saved before notifying, so the link in the mail points at a stored Id; the mail
                // is built from the incoming object, including its contact fields and comment.
                priroroContext.SaveChanges();
                NotifySuperAdmins(licenseChangeRequest, customer);
            }
        }

        private void NotifySuperAdmins(LicenseChangeRequest licenseChangeRequest, Customer customer)
        {
            using (var priroroContext = new PriroroContext())
            {
                // A deferred query, which both Any and the loop below run against the database.
                var superAdmins = priroroContext.AdminUsers.Where(u => u.IsSuperAdmin);

                // With no super admins, nothing is sent and the config setting is never checked.
                if (superAdmins.Any())
                {
                    var mail = new System.Net.Mail.MailMessage();
                    // The sender address comes from the mail settings of the requesting customer.
                    mail.From = MailUtil.GetFromAddress(customer.Id, Global.State.DbFactory);
                    mail.IsBodyHtml = true;
                    mail.Subject = string.Format("Organisasjon '{0}' har forespurt endringer i lisens.", customer.Name);
                    foreach (var u in superAdmins)
                    {
                        // Admins with a blank email are skipped, so the recipient list can end up
                        // empty.
                        if (!string.IsNullOrWhiteSpace(u.Email))
                            mail.To.Add(new System.Net.Mail.MailAddress(u.Email));
                    }

                    // This throws after the request has already been saved, so a missing setting
                    // leaves a stored request with no notification.
                    if (string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["belbeVex.Api.AdminUrl"]))
                        throw new Exception("Missing config-setting - 'belbeVex.Api.AdminUrl'");

                    // The link carries the request Id as a query string value, so the processing
                    // page can open that request.
                    var url = ConfigurationManager.AppSettings["belbeVex.Api.AdminUrl"] + string.Format("/SuperUser/ProcessLicenseChangeRequest.aspx?requestId={0}", licenseChangeRequest.Id);
                    string emailToDisplay;
                    // A signed-in admin's email is looked up by AdminUserId (Single throws if the
                    // user is gone); otherwise the on-premise email given in the request is shown.
                    if (licenseChangeRequest.AdminUserId != null)
                        emailToDisplay = priroroContext.AdminUsers.Single(u => u.Id == licenseChangeRequest.AdminUserId).Email;
                    else
                        emailToDisplay = licenseChangeRequest.AdminUserOnPremiseEmail;

                    var contactMessage = new StringBuilder();
                    // A ContactType other than "phone" or "mail" leaves the lead-in sentence
                    // without any contact detail.
                    if (!String.IsNullOrWhiteSpace(licenseChangeRequest.ContactType))
                    {
                        contactMessage.Append("Brukeren ønsker å bli kontaktet for uforpliktende pristilbud på ");
                        if (licenseChangeRequest.ContactType == "phone")
                            contactMessage.Append("telefon " + WebUtility.HtmlEncode(licenseChangeRequest.ContactValue) + ".<br/>");
                        else if (licenseChangeRequest.ContactType == "mail")
                            contactMessage.Append("e-post " + WebUtility.HtmlEncode(licenseChangeRequest.ContactValue) + ".<br/>");
                    }

                    if (!string.IsNullOrWhiteSpace(licenseChangeRequest.Comment))
                    {
                        // The user's comment is HTML-encoded because the mail body is HTML.
                        contactMessage.Append($"<br>Kommentar fra bruker:<br><p style='margin-left: 40px;'>'{WebUtility.HtmlEncode(licenseChangeRequest.Comment)}'</p><br/>");
                    }

                    // User-supplied values are HTML-encoded. Modules are stored pipe-separated and
                    // listed comma-separated, so "A|B" becomes "A, B". Only counts that have a
                    // value get a list item, so the list can be empty.
                    mail.Body = "Du mottar denne e-posten fordi du er en 'SuperAdmin' i forms.example-løsningen<br/><br/>" +
                                             $"'{WebUtility.HtmlEncode(emailToDisplay)}' ønsker endringer i lisens for organisasjon '{WebUtility.HtmlEncode(customer.Name)}' - '{WebUtility.HtmlEncode(customer.Username)}'.<br/><br/>" +
                                             contactMessage +
                                             "<ul>" +
                                             (!string.IsNullOrWhiteSpace(licenseChangeRequest.Modules) ? $"<li>Moduler: {WebUtility.HtmlEncode(String.Join(", ", licenseChangeRequest.Modules.Split('|')))}</li>" : String.Empty) +
                                             (licenseChangeRequest.LicenseMaxActiveFormsCount.HasValue ? $"<li>Maks antall skjema: {licenseChangeRequest.LicenseMaxActiveFormsCount}</li>" : String.Empty) +
                                             (licenseChangeRequest.LicenseMaxAdminUserCount.HasValue ? $"<li>Maks antall admin-brukere: {licenseChangeRequest.LicenseMaxAdminUserCount}</li>" : String.Empty) +
                                             (licenseChangeRequest.LicenseMaxPriroroCaseAdminUserCount.HasValue ? $"<li>Maks antall brukere med rollen saksbehandlere: {licenseChangeRequest.LicenseMaxPriroroCaseAdminUserCount}</li>" : String.Empty) +
                                             (licenseChangeRequest.LicenseMaxDesignerAdminUserCount.HasValue ? $"<li>Maks antall brukere med rollen skjema-designer: {licenseChangeRequest.LicenseMaxDesignerAdminUserCount}</li>" : String.Empty) +
                                             "</ul>" +
                                             $"<a href='{url}'>Klikk her for å behandle forespørselen.</a>";

                    // Send e-post
                    var smtpClient = MailUtil.ConfigureSmtpClient(customer.Id, Global.State.DbFactory, Global.State.ConfigurationSettings);
                    // Sent synchronously through the customer's SMTP configuration, and only after
                    // the body is complete.
                    smtpClient.Send(mail);
                }
            }
        }

        /// <summary>
        /// Posts a license request built from the customer's key to the master's
        /// licenseChangeRequest endpoint. It returns null on 404, throws on any other failure
        /// status, and otherwise deserializes the reply.
        /// </summary>
        private LicenseChangeRequest GetFromMasterApi(Customer customer)
        {
            string masterUrl = ConfigurationSettings.Instance.MasterUrl;
            masterUrl += "licenseChangeRequest";

            var client = new HttpClient
            {
                BaseAddress = new Uri(masterUrl)
            };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            // The customer's license key is passed as a string, with null as the second argument.
            var licenseRequest = LicenseHandler.CreateLicenseRequest(customer.LicenseKey.ToString(), null);

            var httpRequest = new HttpRequestMessage(HttpMethod.Post, masterUrl)
            {
                Content = new StringContent(JsonConvert.SerializeObject(licenseRequest), Encoding.UTF8, "application/json")
            };
            var httpResponse = client.SendAsync(httpRequest).Result;

            // Customer not found on master
            if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                return null;

            httpResponse.EnsureSuccessStatusCode();
            var licenseChangeRequest = JsonConvert.DeserializeObject<LicenseChangeRequest>(httpResponse.Content.ReadAsStringAsync().Result);
            return licenseChangeRequest;
        }

        private LicenseChangeRequest GetFromDb(Guid customerId)
        {
            using (var priroroContext = new PriroroContext())
            {
                // Returns null when the customer has no request; with no ordering, which of
                // several requests comes back is not fixed by this query.
                return priroroContext.LicenseChangeRequests.FirstOrDefault(r => r.CustomerId == customerId);
            }
        }
    }
}
