/*
 * Shows one license change request, picked by the requestId query value, next to the customer's
 * current license and actual usage. A super user can reject it, accept it as asked, or accept it
 * with values typed on the page. GetData fills the labels and module lists on first load only.
 * Each button handler reloads the request and customer in its own context, mails the requestor
 * through SendMail, deletes the request, saves, and redirects to the request list.
 * GetRequestorEmail is the one shared way to find where that mail goes.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.SuperUser
{
    using MailAddress = System.Net.Mail.MailAddress;
    public partial class ProcessLicenseChangeRequest : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Unauthorized requests return before any data is loaded, so the labels stay empty.
            if (!Authorizor.IsAuthorized()) return;

            if (!Page.IsPostBack)
            {
                GetData();
            }
        }

        private void GetData()
        {
            // new Guid throws when requestId is missing or not a Guid. Single throws unless
            // exactly one request, and then one customer, match.
            var requestId = new Guid(Request.QueryString["requestId"]);
            using (var db = new PriroroContext())
            {
                var request = db.LicenseChangeRequests.Single(r => r.Id == requestId);
                var customer = db.Customers.Single(c => c.Id == request.CustomerId);

                var requestorEmail = GetRequestorEmail(request, db);

                // The Max values of this license fill the current column, and its LicenseRequest
                // Current values fill the actual-usage column.
                var license = ApiWrapper.GetLicenseInfo(User, customer.Id);

                lblCustomerName.Text = Server.HtmlEncode(customer.Name);
                lblAdminUserEmail.Text = Server.HtmlEncode(requestorEmail);
                // An OperationModel of 0 shows Cloud, and every other value shows On-premise.
                lblInstallationType.Text = customer.OperationModel == 0 ? "Cloud" : "On-premise";
                lblCreatedOn.Text = request.CreatedOn.ToShortDateString();

                // The contact row stays hidden unless a contact type was given, and the contact
                // value is shown only together with it.
                if (!string.IsNullOrWhiteSpace(request.ContactType))
                {
                    divContactType.Visible = true;
                    lblContactType.Text = Server.HtmlEncode(request.ContactType);
                    lblContactValue.Text = Server.HtmlEncode(request.ContactValue);
                }

                lblComment.Text = Server.HtmlEncode(request.Comment);

                lblTemplatesCurrent.Text = license.MaxActiveFormsCount.ToString();
                lblAdminCurrent.Text = license.MaxAdminUserCount.ToString();
                lblCaseCurrent.Text = license.MaxPriroroCaseAdminUserCount.ToString();
                lblDesignersCurrent.Text = license.MaxDesignerAdminUserCount.ToString();

                // A null requested value shows "-" for a limit the request leaves alone, which
                // matches the accept handler skipping null fields.
                if (request.LicenseMaxActiveFormsCount.HasValue)
                    lblTemplatesRequested.Text = request.LicenseMaxActiveFormsCount.ToString();
                else
                    lblTemplatesRequested.Text = "-";

                if (request.LicenseMaxAdminUserCount.HasValue)
                    lblAdminRequested.Text = request.LicenseMaxAdminUserCount.ToString();
                else
                    lblAdminRequested.Text = "-";

                if (request.LicenseMaxPriroroCaseAdminUserCount.HasValue)
                    lblCaseRequested.Text = request.LicenseMaxPriroroCaseAdminUserCount.ToString();
                else
                    lblCaseRequested.Text = "-";

                if (request.LicenseMaxDesignerAdminUserCount.HasValue)
                    lblDesignersRequested.Text = request.LicenseMaxDesignerAdminUserCount.ToString();
                else
                    lblDesignersRequested.Text = "-";

                lblTemplatesActual.Text = license.LicenseRequest.CurrentActiveFormsCount.ToString();
                lblAdminActual.Text = license.LicenseRequest.CurrentAdminUserCount.ToString();
                lblDesignersActual.Text = license.LicenseRequest.CurrentDesignerAdminUserCount.ToString();
                lblCaseActual.Text = license.LicenseRequest.CurrentPriroroCaseAdminUserCount.ToString();

                // Contains is a substring test on the stored string, so an item is ticked when its
                // value appears anywhere in it; for example, a stored "A|B|" ticks items A and B.
                if (!string.IsNullOrWhiteSpace(license.Modules))
                {
                    foreach (ListItem item in modulesNow.Items)
                    {
                        if (license.Modules.Contains(item.Value))
                            item.Selected = true;
                    }
                }

                // The requested modules are ticked the same substring way from the request's own
                // Modules string.
                if (!string.IsNullOrEmpty(request.Modules))
                {
                    foreach (ListItem item in modulesRequested.Items)
                    {
                        if (request.Modules.Contains(item.Value))
                            item.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the email of the registered admin user. It falls back to AdminUserOnPremiseEmail
        /// when the request has no AdminUserId or no user with that Id exists. AsNoTracking keeps
        /// the looked-up user out of change tracking for the handlers' later SaveChanges.
        /// </summary>
        private static string GetRequestorEmail(LicenseChangeRequest request, PriroroContext db)
        {
            AdminUser user = null;
            if (request.AdminUserId.HasValue)
                user = db.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Id == request.AdminUserId);

            string requestorEmail;

            if (user != null)
                requestorEmail = user.Email;
            else
                requestorEmail = request.AdminUserOnPremiseEmail;

            return requestorEmail;
        }

        /// <summary>
        /// The body is sent as HTML so the break tags in the handlers' messages render, and the
        /// sender and SMTP settings come from MailUtil. Send throws on failure. Because every
        /// handler calls this before SaveChanges, a failed send leaves the request and the customer
        /// unchanged.
        /// </summary>
        private void SendMail(string to, string subject, string message)
        {
            var mail = new MailMessage();
            mail.From = MailUtil.GetFromAddress();
            mail.IsBodyHtml = true;
            mail.Subject = subject;
            mail.To.Add(new MailAddress(to));
            mail.Body = message;

            var client = MailUtil.ConfigureSmtpClient();
            client.Send(mail);
        }

        protected void btnReject_OnClick(object sender, EventArgs e)
        {
            var requestId = new Guid(Request.QueryString["requestId"]);
            using (var db = new PriroroContext())
            {
                var request = db.LicenseChangeRequests.Single(r => r.Id == requestId);

                var requestorEmail = GetRequestorEmail(request, db);

                var subject = "Forespørsel om lisensendring avslått";
                var message = "Hei, du mottar denne e-posten fordi du sendte en forespørsel om lisens-endring." +
                              "<br/>Forespørselen er avslått." +
                              "<br/><br/>" + txtCustomMessage.Text;

                SendMail(requestorEmail, subject, message);

                // Remove only marks the request; SaveChanges commits the deletion, and the
                // redirect follows the save so the deletion is stored before leaving the page.
                db.LicenseChangeRequests.Remove(request);

                db.SaveChanges();

                Response.Redirect("~/SuperUser/LicenseChangeRequests.aspx");
            }
        }

        protected void btnAcceptRequest_OnClick(object sender, EventArgs e)
        {
            var requestId = new Guid(Request.QueryString["requestId"]);
            using (var db = new PriroroContext())
            {
                var request = db.LicenseChangeRequests.Single(r => r.Id == requestId);
                var customer = db.Customers.Single(c => c.Id == request.CustomerId);

                var requestorEmail = GetRequestorEmail(request, db);

                var subject = "Forespørsel om lisensendring godkjent";
                var message = "Hei, du mottar denne e-posten fordi du sendte en forespørsel om lisens-endring." +
                              "<br/>Forespørselen er godkjent." +
                              "<br/><br/>" + txtCustomMessage.Text;

                // Remove only marks the request for deletion, so its values stay readable below.
                // The deletion and the customer updates commit together in the single SaveChanges.
                db.LicenseChangeRequests.Remove(request);

                // Only fields the request set are copied over; null counts and blank modules keep
                // the customer's current values.
                if (!string.IsNullOrWhiteSpace(request.Modules))
                    customer.AdditionalModules = request.Modules;

                if (request.LicenseMaxActiveFormsCount.HasValue)
                    customer.LicenseMaxActiveFormsCount = request.LicenseMaxActiveFormsCount.Value;
                if (request.LicenseMaxAdminUserCount.HasValue)
                    customer.LicenseMaxAdminUserCount = request.LicenseMaxAdminUserCount.Value;
                if (request.LicenseMaxDesignerAdminUserCount.HasValue)
                    customer.LicenseMaxDesignerAdminUserCount = request.LicenseMaxDesignerAdminUserCount.Value;
                if (request.LicenseMaxPriroroCaseAdminUserCount.HasValue)
                    customer.LicenseMaxPriroroCaseAdminUserCount = request.LicenseMaxPriroroCaseAdminUserCount.Value;

                SendMail(requestorEmail, subject, message);

                db.SaveChanges();

                Response.Redirect("~/SuperUser/LicenseChangeRequests.aspx");
            }
        }

        protected void btnAcceptWithAdjustments_OnClick(object sender, EventArgs e)
        {
            var requestId = new Guid(Request.QueryString["requestId"]);
            using (var db = new PriroroContext())
            {
                var request = db.LicenseChangeRequests.Single(r => r.Id == requestId);
                var customer = db.Customers.Single(c => c.Id == request.CustomerId);

                var requestorEmail = GetRequestorEmail(request, db);

                var subject = "Forespørsel om lisensendring godkjent";
                var message = "Hei, du mottar denne e-posten fordi du sendte en forespørsel om lisens-endring." +
                              "<br/>Forespørselen er godkjent." +
                              "<br/><br/>" + txtCustomMessage.Text;

                db.LicenseChangeRequests.Remove(request);

                // The modules are rebuilt from scratch from the ticked items, each followed by
                // "|". Ticking A and B gives "A|B|", and ticking none leaves an empty string.
                customer.AdditionalModules = string.Empty;
                foreach (ListItem item in modulesGranted.Items)
                {
                    if (item.Selected)
                    {
                        customer.AdditionalModules += item.Value + "|";
                    }
                }

                // A blank box keeps the current limit. Otherwise Convert.ToInt32 parses the text
                // and throws FormatException on non-numeric input, before any mail is sent or
                // anything is saved.
                if (!string.IsNullOrWhiteSpace(txtTemplatesGranted.Text))
                    customer.LicenseMaxActiveFormsCount = Convert.ToInt32(txtTemplatesGranted.Text);
                if (!string.IsNullOrWhiteSpace(txtAdminGranted.Text))
                    customer.LicenseMaxAdminUserCount = Convert.ToInt32(txtAdminGranted.Text);
                if (!string.IsNullOrWhiteSpace(txtDesignersGranted.Text))
                    customer.LicenseMaxDesignerAdminUserCount = Convert.ToInt32(txtDesignersGranted.Text);
                if (!string.IsNullOrWhiteSpace(txtCaseGranted.Text))
                    customer.LicenseMaxPriroroCaseAdminUserCount = Convert.ToInt32(txtCaseGranted.Text);

                SendMail(requestorEmail, subject, message);

                db.SaveChanges();

                Response.Redirect("~/SuperUser/LicenseChangeRequests.aspx");
            }
        }
    }
}
