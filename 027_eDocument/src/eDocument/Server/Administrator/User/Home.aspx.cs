/*
 * Builds an administrator dashboard for the customer held in session, made of widget panels that
 * are hidden until a Set method turns them on and fills them. Page_Load checks the login and the
 * user's access to that customer, and works out roles from the admin user and their link to the
 * customer. It then calls one Set method per allowed widget, and each one opens its own
 * PriroroContext. Each widget writes its labels and sets its status panel's BackColor from one of
 * three recurring hex values. The search, sync and license-key handlers redirect or change data,
 * and two of them call Page_Load again so the widgets are drawn afresh. The customer id is read
 * from both Session["customerId"] and SessionData.ConsumerID.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brevity;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using Util = eDocument.Server.Administrator.VaultAdmin.Util;

namespace eDocument.Server.Administrator.User
{
    using Util = global::eDocument.Server.Administrator.VaultAdmin.Util;
    public partial class Home : Page
    {
        /// <summary>
        /// Grid row for the submitted-per-template widget, pairing a loaded Template with its
        /// instance count over the last thirty days.
        /// </summary>
        private class TemplateSubmittedCount
        {
            public Template Template { get; set; }
            public int InstanceCount { get; set; }
            /// <summary>
            /// Reads through Template, so a row built without a Template throws here when bound.
            /// </summary>
            public Guid TemplateId => Template.Id;

            /// <summary>
            /// Shows the name alone when it is ordinally equal to FormId, and otherwise appends
            /// FormId in parentheses. For example, Name "Søknad" with FormId "S01" gives "Søknad
            /// (S01)".
            /// </summary>
            public string TemplateName => (string.CompareOrdinal(Template.Name, Template.FormId) == 0) ? Template.Name : Template.Name + " (" + Template.FormId + ")";
        }

        /// <summary>
        /// Carries one submitted instance with its counts of aborted-process rows and
        /// executed-process rows. The projection in SetAborted fills only instance and the two
        /// counts.
        /// </summary>
        public class InstanceWithAbortedAndExecutedCountInfo
        {
            public Instance instance { get; set; }
            public int abortedCount { get; set; }
            public int executedCount { get; set; }
            public Template template { get; set; }
        }

        /// <summary>
        /// Runs on every request, including postbacks. Widgets it does not switch on keep their
        /// markup visibility.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //get rid of "ERR_CACHE_MISS" in FireFox dev.tools console when returning to this page
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // NoCache together with NoStore keeps the browser from serving a stored copy of the
            // dashboard when the user navigates back to it.
            Response.Cache.SetNoStore();

            // Anonymous requests are sent to LogIn.aspx with endResponse false, so the page
            // lifecycle continues but no widget is filled.
            if (User.Identity.IsAuthenticated)
            {
                using (var db = new PriroroContext())
                {
                    // Single throws if the authenticated name has no AdminUsers row or matches
                    // more than one.
                    var user = db.AdminUsers.AsNoTracking().Single(u => u.Username == User.Identity.Name);
                    if (user.IsSuperAdmin) lnkSuperHome.Visible = true;
                    // Without a chosen customer the user is sent to pick one. Redirect with its
                    // default ends the response, so the lookups below do not run with a null id.
                    var customerId = Session["customerId"] as Guid?;
                    if (customerId == null)
                    {
                        Response.Redirect("~/User/SelectCustomer.aspx");
                    }

                    var customer = db.Customers.AsNoTracking()
                        .Single(c => c.Id == customerId);
                    // A missing link row is allowed only for super admins, who get every role
                    // below through isSuper.
                    var userOnCustomer = db.AdminUserOnCustomer.AsNoTracking()
                        .SingleOrDefault(u => u.AdminUserId == user.Id && u.CustomerId == customerId);
                    if (userOnCustomer == null && !user.IsSuperAdmin)
                    {
                        throw new Exception($"User {user.Username} cannot access customer {customerId}");
                    }

                    // && binds tighter than ||, so isSuper holds for a Super role on this customer
                    // or for a global super admin.
                    var isSuper = userOnCustomer != null && userOnCustomer.Roles.Contains(UserRoles.Super)
                                  || user.IsSuperAdmin;
                    var showDesignerWidgets = (userOnCustomer != null && userOnCustomer.Roles.Contains(UserRoles.Designer)) || isSuper;
                    var showIntegrationWidgets = (userOnCustomer != null && userOnCustomer.Roles.Contains(UserRoles.Integration)) || isSuper;
                    
                    // Any failure fetching license info is swallowed and leaves licenseInfo null.
                    // In that case every widget except the license one stays hidden.
                    LicenseInfo licenseInfo = null;
                    try
                    {
                        licenseInfo = ApiWrapper.GetLicenseInfo(System.Web.HttpContext.Current.User, SessionData.ConsumerID);
                    }
                    catch (Exception)
                    {

                    }

                    // The license widget is shown to super users, and to everyone when license
                    // info could not be read, so that a key can be entered.
                    var showLicenseWidget = isSuper || licenseInfo == null;
                    
                    if (licenseInfo != null)
                    {
                        // The vault widget needs the "priroro-vault" module in the license, a
                        // configured vault, and a super or integration user.
                        var showVapourWidget = licenseInfo.ContainsModule("priroro-vault") && Util.IsVaultConfigured && (isSuper || showIntegrationWidgets);
                        var showTemplateSyncWidget = isSuper || showDesignerWidgets;
                        var showAbortedWidget = isSuper || showIntegrationWidgets;
                        var showGdprWidget = isSuper;
                        var showSubmittedPerTemplateLastMonthWidget = isSuper || showDesignerWidgets;
                        var showOrganizationAndSettingsWidget = isSuper;
                        var showNotificationWidget = isSuper || showDesignerWidgets;

                        // Widgets are filled independently, and each opens its own database
                        // context.
                        if (showVapourWidget) SetVapour(customer);
                        if (showTemplateSyncWidget) SetTemplates(customerId.Value);
                        if (showAbortedWidget) SetAborted(customerId.Value);
                        if (showGdprWidget) SetGdpr();
                        if (showSubmittedPerTemplateLastMonthWidget) SetSubmittedPerTemplateLastMonth(customerId.Value);
                        if (showOrganizationAndSettingsWidget)
                        {
                            SetOrganizationAndUsers(customerId.Value);
                            SetSettingsAndOptions(customerId.Value);
                        }

                        // Despite the flag's name, this fills the template repository sync widget.
                        if (showNotificationWidget) SetTemplateSync(customer);

                    }
                    
                    // Runs after the other widgets, whether or not licenseInfo was loaded.
                    if (showLicenseWidget) SetLicenseDetails(customer, user, isSuper);
                }
            }
            else //not authenticated
            {
                Response.Redirect("~/User/LogIn.aspx", false);
            }
        }

        /// <summary>
        /// Shows how long saved and submitted instances are kept before deletion. The values come
        /// from the customer's delete profile, with constants as defaults.
        /// </summary>
        private void SetGdpr()
        {
            pnlGdpr.Visible = true;
            pnlGdprCol.Visible = true;
            pnlGdprStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");
            using (var db = new PriroroContext())
            {
                // The profile is looked up by SessionData.ConsumerID. SingleOrDefault yields null
                // when none exists and throws when several match.
                var profile = db.DeleteProfiles.SingleOrDefault(d => d.CustomerId == SessionData.ConsumerID);

                var savedInstancesMinutes = Constants.DefaultDeleteSavedInstancesAfterMinutes;
                var submittedInstancesMinutes = Constants.DefaultDeleteSubmittedInstancesAfterMinutes;
                if (profile != null)
                {
                    // Each logged-in value overrides its default only when set, so a profile may
                    // override just one of the two.
                    if (profile.LoggedIn_DeleteSaved.HasValue) savedInstancesMinutes = profile.LoggedIn_DeleteSaved.Value;
                    if (profile.LoggedIn_DeleteSubmitted.HasValue) submittedInstancesMinutes = profile.LoggedIn_DeleteSubmitted.Value;
                }

                // TimeSpan normalises minutes above 59. For example, 90 minutes becomes 1 hour 30
                // minutes.
                var savedInstancesTimeSpan = new TimeSpan(0, 0, savedInstancesMinutes, 0);
                lblGdprSaved.Text = GetTimespanAsText(savedInstancesTimeSpan);

                var submittedInstancesTimeSpan = new TimeSpan(0, 0, submittedInstancesMinutes, 0);
                lblGdprSubmitted.Text = GetTimespanAsText(submittedInstancesTimeSpan);
            }
        }

        /// <summary>
        /// Shows the license status and reveals the key entry panel when the customer has no key or
        /// the license call fails.
        /// </summary>
        private void SetLicenseDetails(Customer customer, AdminUser adminUser, bool isSuper)
        {
            pnlLicenseInfo.Visible = true;
            pnlLicenseInfoCol.Visible = true;

            // Filled by the out parameter of GetLicenseInfo, so the error message can name the URL
            // tried. It stays null if the call throws before setting it.
            string urlAttempting = null;
            try
            {
                // Hidden first and shown again only on the two failure paths.
                pnlEnterLicenseKey.Visible = false;

                if (customer.LicenseKey == null)
                {
                    pnlEnterLicenseKey.Visible = true;
                    pnlLicenseInfoStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                    return;
                }

                // The returned info is not used here; the call only has to succeed for the license
                // to count as OK.
                var licenseInfo = ApiWrapper.GetLicenseInfo(customer.Id, adminUser.Email, out urlAttempting);
                lblLicenseMessage.Text = "Lisens OK";
                pnlLicenseInfoStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");
            }
            catch (Exception ex)
            {
                pnlEnterLicenseKey.Visible = true;
                lblLicenseMessage.Text = "Lisensfeil ved kall til '" + urlAttempting + "': " + ex.Message;
                pnlLicenseInfoStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
            }
        }

        /// <summary>
        /// Writes current and maximum counts for active forms and the three user kinds into
        /// lblLicenseDetails. Returns true when any current count has reached or passed its
        /// maximum. For example, 5 of 5 admin users gives true.
        /// </summary>
        private bool ReachedLimit(Core.Web.LicenseInfo licenseInfo)
        {
            var result = false;
            var lblBuilder = new StringBuilder();
            lblBuilder.Append($"Aktive skjema: {licenseInfo.LicenseRequest.CurrentActiveFormsCount}/{licenseInfo.MaxActiveFormsCount}.<br/>");
            lblBuilder.Append($"Admin-brukere: {licenseInfo.LicenseRequest.CurrentAdminUserCount}/{licenseInfo.MaxAdminUserCount}.<br/>");
            lblBuilder.Append($"Skjema-designer-brukere: {licenseInfo.LicenseRequest.CurrentDesignerAdminUserCount}/{licenseInfo.MaxDesignerAdminUserCount}.<br/>");
            lblBuilder.Append($"Saksbehandlere: {licenseInfo.LicenseRequest.CurrentPriroroCaseAdminUserCount}/{licenseInfo.MaxPriroroCaseAdminUserCount}.<br/>");

            lblLicenseDetails.Text = lblBuilder.ToString();

            // Every check runs, so the result is true if at least one limit is reached.
            if (licenseInfo.LicenseRequest.CurrentActiveFormsCount >= licenseInfo.MaxActiveFormsCount) result = true;
            if (licenseInfo.LicenseRequest.CurrentAdminUserCount >= licenseInfo.MaxAdminUserCount) result = true;
            if (licenseInfo.LicenseRequest.CurrentDesignerAdminUserCount >= licenseInfo.MaxDesignerAdminUserCount) result = true;
            if (licenseInfo.LicenseRequest.CurrentPriroroCaseAdminUserCount >= licenseInfo.MaxPriroroCaseAdminUserCount) result = true;

            return result;
        }

        /// <summary>
        /// Fills the template repository sync widget from the customer's last sync outcome. Cloud
        /// installations hide it.
        /// </summary>
        private void SetTemplateSync(Customer customer)
        {
            var installationType = ApiWrapper.GetInstallationType();
            if (installationType == ApiWrapper.InstallationType.Cloud)
            {
                pnlTemplateRepository.Visible = false;
                pnlTemplateRepositoryCol.Visible = false;
                return;
            }
            
            pnlTemplateRepository.Visible = true;
            pnlTemplateRepositoryCol.Visible = true;

            // Without a valid license the widget stays visible but shows only the license message.
            if (!ApiWrapper.HasValidLicense(User, customer.Id))
            {
                lblSyncMessage.Text = "Synk kan ikke utføres. Ugyldig lisens.";
                pnlTemplateRepositoryStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                return;
            }

            using (var db = new PriroroContext())
            {
                // A null TemplateSyncOn means no sync has run yet, which is shown as a warning
                // rather than a failure.
                if (customer.TemplateSyncOn == null)
                {
                    lblSyncMessage.Text = "Synkronisering ikke kjørt.";
                    pnlTemplateRepositoryStatus.BackColor = ColorTranslator.FromHtml("#ffc22d");
                    return;
                }

                if (customer.TemplateSyncIsSuccess)
                {
                    lblSyncMessage.Text = string.Format("Synkronisering fullført {0}.", customer.TemplateSyncOn);
                    lblSyncError.Text = string.Empty;
                    pnlTemplateRepositoryStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");

                    // See if there is subscription to update templates
                    var pending = from subscription in db.Subscriptions
                                  join template in db.Templates on subscription.TemplateId equals template.Id
                                  where subscription.SubscribedByCustomerId == customer.Id
                                  && template.TemplateRepositoryUrl != null
                                  && template.TemplateRepositoryUrl != string.Empty
                                  select subscription;

                    // Any and Count are separate queries. The count reported is of the customer's
                    // subscriptions whose template has a non-empty repository URL.
                    if (!pending.Any())
                    {
                        lblSyncMessage.Text += "<br/><br/>Ingen skjema å synkronisere.";
                    }
                    else
                    {
                        lblSyncMessage.Text += string.Format("<br/><br/>{0} skjema ble synkronisert.", pending.Count());
                    }
                    
                }
                else
                {
                    lblSyncMessage.Text = string.Format("Synkronisering feilet {0}.", customer.TemplateSyncOn);
                    // Shows the stored result data when present, and a placeholder otherwise, so
                    // the error label is never left empty on failure.
                    if (!string.IsNullOrWhiteSpace(customer.TemplateSyncResultData))
                        lblSyncError.Text = customer.TemplateSyncResultData;
                    else
                        lblSyncError.Text = "[ingen feilmelding returnert]";
                    
                    pnlTemplateRepositoryStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                }
            }
        }

        /// <summary>
        /// Counts the admin users linked to the customer and its open invitations. Pending
        /// invitations switch the status to the warning color.
        /// </summary>
        private void SetOrganizationAndUsers(Guid customerId)
        {
            pnlOrganization.Visible = true;
            pnlOrganizationCol.Visible = true;
            using (var db = new PriroroContext())
            {
                // Filters on SessionData.ConsumerID, not on the customerId argument.
                var users = db.AdminUserOnCustomer.Where(userOnCust => userOnCust.CustomerId == SessionData.ConsumerID);
                lblActiveUsers.Text = string.Format("{0} registrerte brukere.", users.Count());
                
                var invitations = db.AdminUserInvitations.Where(invitation => invitation.CustomerId == SessionData.ConsumerID);
                var invitationCount = invitations.Count();

                var hasErrors = false;
                
                // The invitation message, link and wrapper are shown or hidden together on both
                // branches.
                if (invitationCount > 0)
                {
                    divPendingInvitations.Visible = true;
                    lblPendingInvitations.Visible = true;
                    lblPendingInvitations.Text = string.Format("{0} invitasjoner venter på godkjenning.", invitationCount);
                    lnkGotoPendingInvitations.Visible = true;
                    lnkGotoPendingInvitationsWrapper.Visible = true;
                    hasErrors = true;
                }
                else
                {
                    divPendingInvitations.Visible = false;
                    lblPendingInvitations.Visible = false;
                    lnkGotoPendingInvitations.Visible = false;
                    lnkGotoPendingInvitationsWrapper.Visible = false;
                }

                if (hasErrors) pnlOrganizationStatus.BackColor = ColorTranslator.FromHtml("#ffc22d");
                else pnlOrganizationStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");

            }
        }

        /// <summary>
        /// Checks three customer settings and shows one notice for each that is missing. A missing
        /// aborted-process email is critical; a missing logo or SMTP host is a warning.
        /// </summary>
        private void SetSettingsAndOptions(Guid customerId)
        {
            pnlSettingsAndOptionsCol.Visible = true;
            pnlSettingsAndOptions.Visible = true;
            using (var db = new PriroroContext())
            {
                var hasErrors = false;
                var hasErrorsCriticalError = false;
                // Single throws if SessionData.ConsumerID matches no customer.
                var customer = db.Customers.Where(cust => cust.Id == SessionData.ConsumerID).Single();

                if (string.IsNullOrWhiteSpace(customer.EmailAddressAbortedProcess))
                {
                    divSettingsAndOptionsErrorAbortedMailNotSet.Visible = true;
                    hasErrors = true;
                    hasErrorsCriticalError = true;
                }

                if (string.IsNullOrWhiteSpace(customer.ImageUrl))
                {
                    divSettingsAndOptionsErrorLogoNotSet.Visible = true;
                    hasErrors = true;
                }

                //get smtp-host
                var jsonProp = customer.JsonProperties;
                // Empty JSON is replaced with an empty object so that Parse does not fail on it.
                if (string.IsNullOrWhiteSpace(jsonProp)) jsonProp = "{}";
                var parsedObj = JObject.Parse(jsonProp);
                // The null-conditional indexers give null when "smtp" or its "host" is absent, and
                // that is then reported as not set.
                var smtpHost = parsedObj["smtp"]?["host"]?.ToString();

                if (string.IsNullOrWhiteSpace(smtpHost))
                {
                    divSettingsAndOptionsErrorSmtpNotSet.Visible = true;
                    hasErrors = true;
                }

                // The OK notice appears only when none of the three checks failed.
                if (!hasErrorsCriticalError && !hasErrors)
                {
                    divSettingsAndOptionsOk.Visible = true;
                }

                // A critical error outranks plain errors when the status color is chosen.
                if (hasErrorsCriticalError) pnlSettingsAndOptionsStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                else if (hasErrors) pnlSettingsAndOptionsStatus.BackColor = ColorTranslator.FromHtml("#ffc22d");
                else pnlSettingsAndOptionsStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");


            }
        }

        /// <summary>
        /// Formats a duration as months of 30 days plus leftover days, or as whole days, followed
        /// by hours. Minutes are dropped. For example, 31 days gives "1 måneder, 1 dager", 2 days
        /// gives "2 dager", and 30 minutes gives an empty string.
        /// </summary>
        private static string GetTimespanAsText(TimeSpan timespan)
        {
            var returnValue = string.Empty;

            // Months are whole 30-day blocks. The remainder in days is added only when it is at
            // least one whole day.
            if (timespan.TotalDays >= 30)
            {
                returnValue += $"{Math.Floor(timespan.TotalDays/30)} måneder";
                if (Math.Floor(timespan.TotalDays % 30) > 0)
                {
                    returnValue += $", {Math.Floor(timespan.TotalDays % 30)} dager";
                }
            }
            else if (timespan.TotalDays >= 2)
            {
                returnValue += $"{Math.Floor(timespan.TotalDays)} dager";
            }
            else if (timespan.TotalDays == 1)
            {
                returnValue += $"{timespan.TotalDays} dag";
            }
            
            // Hours is the hours component, not the total, so 1 day 3 hours adds ", 3 timer" after
            // the days.
            if (timespan.Hours >= 1)
            {
                if (!string.IsNullOrWhiteSpace(returnValue))
                {
                    returnValue += ", ";
                }
                returnValue += $"{timespan.Hours} timer";
            }
            return returnValue;
        }

        /// <summary>
        /// How many instances the customer received in the last thirty days, and per template, the
        /// templates with most first; only the first ten templates are listed, and the clipped
        /// message tells when there are more.
        /// </summary>
        private void SetSubmittedPerTemplateLastMonth(Guid customerId)
        {
            const int maxTemplates = 10;
            pnlInstancesStat.Visible = true;
            pnlInstancesStatCol.Visible = true;

            // Thirty days back from local server time, compared with SubmittedOn.
            var since = DateTime.Now.AddDays(-30);
            using (var db = new PriroroContext())
            {
                // Groups submitted instances by the template of their version in the database. The
                // list is sorted with the most-used templates first.
                var counts = (from instance in db.Instances.AsNoTracking()
                              join version in db.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                              where instance.CustomerId == customerId && instance.IsSubmitted && instance.SubmittedOn >= since
                              group instance by version.TemplateId into perTemplate
                              select new { TemplateId = perTemplate.Key, Count = perTemplate.Count() })
                    .OrderByDescending(x => x.Count)
                    .ToList();
                // Only the first ten template ids are loaded, in one query, to build the grid
                // rows.
                var shownIds = counts.Take(maxTemplates).Select(x => x.TemplateId).ToList();
                var templates = db.Templates.AsNoTracking().Where(t => shownIds.Contains(t.Id)).ToList();

                // The total sums every template, not just those shown. For example, with 12
                // templates the total covers all 12, the grid lists 10, and the clipped message
                // shows.
                lblSubmittedLastThirtyDaysCount.Text = counts.Sum(x => x.Count).ToString();
                // Single assumes each grouped TemplateId has exactly one loaded Template, and
                // throws otherwise.
                gridSubmittedPerTemplate.DataSource = counts.Take(maxTemplates)
                    .Select(x => new TemplateSubmittedCount { Template = templates.Single(t => t.Id == x.TemplateId), InstanceCount = x.Count })
                    .ToList();
                gridSubmittedPerTemplate.DataBind();
                lblSubmittedLastThirtyDaysClippedMessage.Visible = counts.Count > maxTemplates;
            }
        }

        /// <summary>
        /// Counts processes that ended as aborted and submitted instances that have neither an
        /// aborted nor an executed record, then reports both in one widget.
        /// </summary>
        private void SetAborted(Guid customerId)
        {
            pnlAborted.Visible = true;
            pnlAbortedCol.Visible = true;

            // A new ReadUncommitted scope lets these counting reads see uncommitted rows instead
            // of waiting on locks. Complete is called at the end only for the scope to finish
            // cleanly.
            using (var trans = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
            using (var db = new PriroroContext())
            {
                // Only aborted processes no longer pending are counted.
                var abortedProcesses = db.AbortedProcesses.AsNoTracking().Where(aborted => aborted.InvokerCustomerId == customerId && aborted.IsPending == false);
                // Builds a projection with correlated counts per submitted instance of the session
                // customer. It runs only when ToList is called below.
                var instances =
                    db.Instances.AsNoTracking()
                        .Where(
                            instance =>
                                instance.CustomerId == SessionData.ConsumerID && instance.IsSubmitted == true &&
                                instance.SubmittedOn != null)
                                .Select(
                                    instance =>
                                        new Home.InstanceWithAbortedAndExecutedCountInfo
                                        {
                                            instance = instance,
                                            abortedCount =
                                                db.AbortedProcesses.Count(
                                                    a => a.InstanceId == instance.Id),
                                            executedCount =
                                                db.ExecutedProcessListItems.Count(
                                                    e => e.eDocumentInstanceID == instance.Id)
                                        });

                var now = DateTime.Now;
                // An instance counts as missing when it has no aborted and no executed rows and
                // was submitted at least 10 seconds ago. This gives processing time to record a
                // result. Every submitted instance is loaded into memory for this check.
                var countMissing = instances.ToList().Count(i => i.abortedCount == 0 && i.executedCount == 0 && (now - i.instance.SubmittedOn.Value).TotalSeconds >= 10);
                bool hasMissing = countMissing > 0;

                // The same 10-second grace period applies to aborted processes, measured from
                // AbortedOn.
                var countAborted = abortedProcesses.ToList().Count(aborted => (now - aborted.AbortedOn).TotalSeconds >= 10);
                var hasAborted = countAborted > 0;
                var hasErrors = false;

                if (hasAborted)
                {
                    hasErrors = true;
                    divAbortedExists.Visible = true;
                    lblAbortedExists.Text = $"{countAborted} feil.";
                    lnkGotoAborted.Visible = true;
                    lnkGotoAbortedPanel.Visible = true;
                }
                else
                {
                    divAbortedExists.Visible = false;
                    lblNoAbortedMessage.Text = $"Ingen feil.";
                }

                if (hasMissing)
                {
                    divAbortedExists.Visible = true;
                    // Appends to the aborted text, so when both exist the label shows the aborted
                    // count followed by the missing count.
                    lblAbortedExists.Text += $"{countMissing} mangler.";
                    lnkGotoMissing.Visible = true;
                    lnkGotoMissingPanel.Visible = true;
                    hasErrors = true;
                }

                // Either aborted or missing items set the error status color.
                if (hasErrors)
                {
                    pnlAbortedStatus.BackColor = System.Drawing.ColorTranslator.FromHtml("#fb7575");
                }
                else
                {
                    pnlAbortedStatus.BackColor = System.Drawing.ColorTranslator.FromHtml("#75fb8e");
                }

                trans.Complete();
            }

        }

        /// <summary>
        /// Summarises the customer's template subscriptions: none at all, none active, or active
        /// ones with or without configuration warnings. It also sets the status color.
        /// </summary>
        private void SetTemplates(Guid customerId)
        {
            pnlTemplates.Visible = true;
            pnlTemplatesCol.Visible = true;
            using (var db = new PriroroContext())
            {
                // Splits subscriptions into those created by another customer and those the
                // customer created itself.
                var subscribedFrom = db.Subscriptions.AsNoTracking().Where(subscription => subscription.SubscribedByCustomerId == customerId && subscription.CreatedByCustomerId != customerId).ToList();
                var publishedIntern = db.Subscriptions.AsNoTracking().Where(subscription => subscription.SubscribedByCustomerId == customerId && subscription.CreatedByCustomerId == customerId).ToList();

                var subscriptionFromCount = subscribedFrom.Count();
                var publishedInternCount = publishedIntern.Count();
                // A subscription is within date when now is strictly after FromDate and strictly
                // before ToDate; a missing bound is open. For example, with both null it is always
                // within date.
                Func<DateTime?, DateTime?, bool> isWithinDate = (DateTime? from, DateTime? to) =>
                {
                    if (from.HasValue && to.HasValue) return DateTime.Now > from && DateTime.Now < to;
                    if (from.HasValue) return DateTime.Now > from;
                    if (to.HasValue) return DateTime.Now < to;
                    return true;
                };

                // SubscriberIsActive counts as false when null.
                var subscribedFromValid = subscribedFrom.Where(s => s.PublisherIsActive && (s.SubscriberIsActive ?? false) & isWithinDate(s.FromDate, s.ToDate));
                var subscribedFromValidCount = subscribedFromValid.Count();

                var publishedInternValid = publishedIntern.Where(s => s.PublisherIsActive && (s.SubscriberIsActive ?? false) & isWithinDate(s.FromDate, s.ToDate));
                var publishedInternValidCount = publishedInternValid.Count();

                // All subscriptions of the customer, from either source. The active count shown is
                // taken from these.
                var subscriptions = db.Subscriptions.AsNoTracking().Where(subscription => subscription.SubscribedByCustomerId == customerId).ToList();

                var subscriptionValid = subscriptions.Where(subscription => subscription.PublisherIsActive && (subscription.SubscriberIsActive ?? false) && isWithinDate(subscription.FromDate, subscription.ToDate));

                var hasSubscribedAndPublished = subscriptionFromCount > 0 || publishedInternCount > 0;
                var subscriptionValidCount = subscriptionValid.Count();

                var hasActiveSubscriptions = subscriptionValidCount > 0;

                // With no subscriptions at all, the create-form notice is shown only when the
                // session consumer's modules do not include "designer".
                if (!hasSubscribedAndPublished)
                {
                    pnlNoTemplates.Visible = true;
                    pnlTemplatesStatus.BackColor = ColorTranslator.FromHtml("#ffc22d");
                    divCreateForm.Visible = !SessionData.CurrentConsumer.AdditionalModules.Contains("designer");
                    return;
                }

                if (!hasActiveSubscriptions)
                {
                    pnlNoActiveTemplates.Visible = true;
                    pnlTemplatesStatus.BackColor = ColorTranslator.FromHtml("#ffc22d");
                    return;
                }

                pnlHasTemplates.Visible = true;
                lblTotalActiveTemplateCount.Text = $"{subscriptionValidCount}";

                // Reloaded here because the vault check needs this customer's AdditionalModules.
                var curCustomer = db.Customers.AsNoTracking().Single(c => c.Id == customerId); 

                var hasVapour = !string.IsNullOrWhiteSpace(curCustomer.AdditionalModules) && curCustomer.AdditionalModules.Contains("priroro-vault");

                var hasWarnings = false;
                var totalMissingProcessing = 0;
                var totalMissingDeliveryMethods = 0;
                var totalMissingFieldRelationValues = 0;

                // subscriptionValid is a deferred LINQ filter over the loaded list, so it is
                // evaluated again for this loop.
                foreach (var subscription in subscriptionValid)
                {
                    // With the vault module on, an active subscription without a FormBoxId counts
                    // toward totalMissingProcessing.
                    if (hasVapour && !subscription.FormBoxId.HasValue)
                    {
                        hasWarnings = true;
                        totalMissingProcessing++;
                    }

                    // The StringBuilder arguments are throwaway; only the boolean result is used.
                    if (eDocumentTemplate.List.MissingProcessing(subscription, new StringBuilder()))
                    {
                        hasWarnings = true;
                        totalMissingDeliveryMethods++;
                    }

                    if (eDocumentTemplate.List.MissingFieldRelationValues(subscription, new StringBuilder()))
                    {
                        hasWarnings = true;
                        totalMissingFieldRelationValues++;
                    }
                }
                // Any warning sets the error color and shows the notice for each counter above
                // zero. The first two counters share lblTemplatesMissingProcessingError.
                if (hasWarnings)
                {
                    pnlTemplatesStatus.BackColor = ColorTranslator.FromHtml("#fb7575");

                    if (totalMissingProcessing > 0) { lblTemplatesMissingProcessingError.Text = $"{totalMissingProcessing} skjema mangler mottak."; divTemplateMissingProcessing.Visible = true; }
                    if (totalMissingDeliveryMethods > 0) { lblTemplatesMissingProcessingError.Text += $"{totalMissingDeliveryMethods} skjema mangler forsendelse."; divTemplateMissingProcessing.Visible = true; }
                    if (totalMissingFieldRelationValues > 0) {lblTemplatesMissingValuesError.Text += $"{totalMissingFieldRelationValues} skjema mangler obligatoriske feltverdier."; divTemplateMissingValues.Visible = true; }
                }
                else
                {
                    lblTemplateOk.Text = "Alle aktiverte skjema har konfigurert forsendelse.";
                    pnlTemplatesStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");
                }
                
            }
        }

        /// <summary>
        /// Fills the vault widget with how many vault clients are registered for the customer and
        /// how many are running. It is shown only when the customer has the "priroro-vault" module.
        /// </summary>
        private void SetVapour(Customer customer)
        {
            var moduleVapourArchive = customer.AdditionalModules != null && customer.AdditionalModules.Contains("priroro-vault");

            if (!moduleVapourArchive) //customer doesnt have the module.
            {
                pnlVapour.Visible = false;
                pnlVapourCol.Visible = false;
                return;
            }
            pnlVapour.Visible = true;
            pnlVapourCol.Visible = true;


            using (var db = new PriroroContext())
            {
                // Joins clients to form boxes, so the query yields one row per client and box
                // pair. A client with two boxes is counted twice.
                var count =
                    from client in db.VapourClients.AsNoTracking()
                    join box in db.FormBoxes on client.Id equals box.VapourClientId
                    where client.CustomerId == customer.Id
                    orderby client.Name
                    select
                        new VapourClients.VapourClientInfo
                        {
                            // IsRunning is true when a connection has started and has not ended.
                            // SubscriptionCount counts subscriptions pointing at this box.
                            Id = client.Id,
                            Name = client.Name,
                            ConnectionStartedOn = client.ConnectionStartedOn,
                            ConnectionEndedOn = client.ConnectionEndedOn,
                            ConnectedClientInfo = client.ConnectedClientInfo,
                            IsRunning = client.ConnectionStartedOn != null && client.ConnectionEndedOn == null,
                            SubscriptionCount = db.Subscriptions.Count(s => s.FormBoxId == (Guid?) box.Id)
                        };

                // Each Count and the foreach below run the query again against the database.
                var countClients = count.Count();
                var countRunning = count.Count(c => c.IsRunning);
                // Zero rows shows an error. One row shows running or not running. Several rows
                // show the running count and take the status color from the worst client.
                if (countClients == 0)
                {
                    lblVapourErrorMessage.Text = "Ingen mottak registrert.";
                    divVapourError.Visible = true;
                    pnlVapourStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                }
                else if (countClients == 1)
                {
                    if (countRunning == 0)
                    {
                        lblVapourErrorMessage.Text = "Mottaket kjører ikke.";
                        divVapourError.Visible = true;
                        pnlVapourStatus.BackColor = ColorTranslator.FromHtml("#fb7575");
                    }
                    else if (countRunning == 1)
                    {
                        lblVapourOkMessage.Text = "Mottaket kjører.";
                        divVapourError.Visible = false;
                        pnlVapourStatus.BackColor = ColorTranslator.FromHtml("#75fb8e");
                    }
                }
                else
                {
                    divVapourError.Visible = false;
                    lblVapourOkMessage.Text = $"{countRunning} av {countClients} kjører.";
                    // Keeps the first client with the highest GetSeverity; later ties do not
                    // replace it.
                    VapourClients.VapourClientInfo clientWithHighestServity = null;
                    foreach (var client in count)
                    {
                        if (clientWithHighestServity == null) clientWithHighestServity = client;
                        else if (client.GetSeverity() > clientWithHighestServity.GetSeverity()) clientWithHighestServity = client;
                    }

                    // Not null here, because this branch runs only when countClients is above 1.
                    pnlVapourStatus.BackColor = clientWithHighestServity.GetColor();
                }

            }
        }

        protected void LogoutButton_Click(object sender, EventArgs e)
        {
            Response.Redirect("LogOut.aspx");
        }

        /// <summary>
        /// Asks the service to sync the template repository for the session consumer. Shows the
        /// confirmation panel on success and the error message on failure.
        /// </summary>
        protected void lnkSync_OnClick(object sender, EventArgs e)
        {
            try
            {
                var service = ServiceLocator.GetService();
                service.SyncTemplateRepository(SessionData.ConsumerID);
                pnlConfirmSync.Visible = true;
            }
            catch (Exception ex)
            {
                pnlSyncFailed.Visible = true;
                lblSyncErrorMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tries the search text in order as an instance reference, a template FormId, and a user
        /// email or username. It jumps to the single match found, and otherwise falls through to
        /// the general search page.
        /// </summary>
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            var query = txtSearch.Text.Trim();
            if (string.IsNullOrWhiteSpace(query)) return;

            using (var db = new PriroroContext())
            {
                var user = db.AdminUsers.AsNoTracking().Single(u => u.Username == Page.User.Identity.Name);

                // Six letters in any case count as a reference. The RefId comparison below uses
                // the query as typed.
                var isReferenceNumber = query.ToUpperInvariant().IsMatch("^[A-Z]{6}$");
                if (isReferenceNumber)
                {
                    var instances = db.Instances.AsNoTracking().Where(i => i.RefId == query);
                    // One match owned by the session customer, or any match for a super admin,
                    // opens the executed-process search. A match owned by another customer goes to
                    // the general search.
                    if (instances.Count() == 1)
                    {
                        if (user.IsSuperAdmin || instances.Single().CustomerId == SessionData.ConsumerID)
                        {
                            Response.Redirect("~/ExecutedProcess/Search.aspx?ReferenceNumber=" + query);
                            return;
                        }

                        Response.Redirect("~/User/Search.aspx?query=" + query);
                        return;
                    }
                }

                // Template FormId matches are limited to the session customer.
                var templates = from template in db.Templates.AsNoTracking()
                                where template.CustomerId == SessionData.ConsumerID && template.FormId == query
                                select template;

                if (templates.Count() == 1)
                {
                    Response.Redirect($"~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID={templates.Single().Id}");
                    return;
                }
                // Users match on exact email or username among those linked to the session
                // customer.
                var users = from u in db.AdminUsers.AsNoTracking()
                            join userOnCustomer in db.AdminUserOnCustomer.AsNoTracking() on u.Id equals userOnCustomer.AdminUserId
                            where userOnCustomer.CustomerId == SessionData.ConsumerID && (u.Email == query || u.Username == query)
                            select u;

                if (users.Count() == 1)
                {
                    Response.Redirect($"~/User/Edit.aspx?id={users.Single().Id}");
                    return;
                }

                Response.Redirect("~/User/Search.aspx?query=" + query);
            }
        }

        /// <summary>
        /// Hides the confirmation and calls Page_Load again so the widgets show the state after the
        /// sync.
        /// </summary>
        protected void btnConfirmSync_OnClick(object sender, EventArgs e)
        {
            pnlConfirmSync.Visible = false;
            Page_Load(null, null);
        }

        protected void btnConfirmSyncFailed_OnClick(object sender, EventArgs e)
        {
            pnlSyncFailed.Visible = false;
        }

        /// <summary>
        /// Saves the typed license key, or clears it when the box is blank, then redraws the page
        /// through Page_Load.
        /// </summary>
        protected void btnSaveLicenseKey_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var customerId = Session["customerId"] as Guid?;
                if (customerId == null)
                {
                    // Redirect with its default ends the response, so Single is never reached with
                    // a null id.
                    Response.Redirect("~/User/SelectCustomer.aspx");
                }

                // Loaded with tracking so that SaveChanges writes the changed LicenseKey.
                var customer = db.Customers
                    .Single(c => c.Id == customerId);

                lblLicenseMessage.Text = string.Empty;
                lblEnterLicenseKeyError.Text = string.Empty;

                try
                {
                    // The Guid constructor throws on malformed text. The catch shows a format
                    // error and returns before saving, so the stored key stays unchanged.
                    if (!string.IsNullOrWhiteSpace(txtEnterLicenseKey.Text.Trim()))
                        customer.LicenseKey = new Guid(txtEnterLicenseKey.Text.Trim());
                    else
                        customer.LicenseKey = null;
                }
                catch
                {
                    lblEnterLicenseKeyError.Text = "Lisensnøkkel har et ugyldig format (må være en GUID).";
                    return;
                }

                db.SaveChanges();
                Page_Load(null, null);
            }
        }
    }
}
