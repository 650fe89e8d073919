/*
 * Handles the page where an administrator creates a new form template. Each load checks
 * authorization and the license, and the category, blank-form and box dropdowns are filled once.
 * On submit, a publish request is built from the form fields and the uploaded file and sent to the
 * service, which returns a subscription id and a template id. The code then upserts that
 * subscription's return URLs, sets its box and active flags, and redirects to the edit page for
 * the new template. The box dropdown and its required validator only appear when the license has
 * the vault module and vault is configured.
 */
using System;
using System.Linq;
using System.IO;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Services;
using eDocument.Model;
using eDocument.Core.Web;
using eDocument.Vault.Models;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
	public partial class Create : System.Web.UI.Page
	{
		/// <summary>
		/// Runs on every request; the dropdowns are bound only on the first load because view state
		/// keeps their items and selection across postbacks.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                UpdateTemplateCategoryDropDownList();
                BindXftDropDown();
                BindBoxDrop();
            }

            // License data is read on every load, postbacks included, so box visibility and the
            // limit banner follow the current license.
            LicenseInfo licenseInfo = ApiWrapper.GetLicenseInfo(User);
            bool isBoxAndVaultConfigured = licenseInfo.ContainsModule("priroro-vault") && VaultAdmin.Util.IsVaultConfigured;

            lblBoxAsterisk.Visible = isBoxAndVaultConfigured;
            requiredBox.Enabled = isBoxAndVaultConfigured;
            divBox.Visible = isBoxAndVaultConfigured;

            // Index 0 is the '---' placeholder inserted by BindBoxDrop, so a count of 2 means the
            // customer has exactly one box, and that box is preselected.
            if (ddlBox.Items.Count == 2) ddlBox.SelectedIndex = 1;


            // The banner only warns here; btnCreate_Click repeats the check and refuses the
            // publish.
            if (licenseInfo.HasReachedMaxTemplates())
            {
               divMaxTemplateCountReached.Visible = true;
               lblMaxTemplateCount.Text = licenseInfo.MaxActiveFormsCount.ToString();
            }
		}

        /// <summary>
        /// Lists only the current customer's PDF templates, sorted by name, with a '---' entry at
        /// index 0 that btnCreate_Click reads as no selection.
        /// </summary>
        private void BindXftDropDown()
        {
            using (var c = new PriroroContext())
            {
                System.Collections.Generic.List<PdfTemplate> template = c.PdfTemplates.AsNoTracking()
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(x => x.Name)
                    .ToList();

                ddlMimelioBlankett.DataSource = template;
                ddlMimelioBlankett.DataBind();
                ddlMimelioBlankett.Items.Insert(0, new System.Web.UI.WebControls.ListItem("---", ""));
            }
        }

        private void UpdateTemplateCategoryDropDownList()
        {
            var categories = Edit.GetCategories();

            ddlTemplateCategory.DataSource = categories;
            ddlTemplateCategory.DataBind();
        }

        /// <summary>
        /// Binds the customer's boxes as Name/Id pairs, so the query only needs those two columns.
        /// </summary>
        private void BindBoxDrop()
        {
            using (var c = new PriroroContext())
            {
                var boxes = c.FormBoxes.AsNoTracking()
                    .Where(box => box.CustomerId == SessionData.ConsumerID)
                    .OrderBy(box => box.Name)
                    .Select(box => new
                    {
                        Name = box.Name,
                        Id = box.Id
                    })
                    .ToList();
                ddlBox.DataSource = boxes;
                ddlBox.DataTextField = "Name";
                ddlBox.DataValueField = "Id";
                ddlBox.DataBind();

                // The placeholder has an empty value and sits at index 0, which is why Page_Load
                // treats a count of 2 as one real box.
                ddlBox.Items.Insert(0, new System.Web.UI.WebControls.ListItem("---", ""));
            }
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion

        /// <summary>
        /// Every call gets a fresh TemplateId and a category object with a fresh id that carries
        /// only the caption text. The request is always marked as the current version with no
        /// parent or device. A null resources argument leaves Resources unset rather than empty.
        /// </summary>
        public PublishTemplateRequest GetPublishTemplateRequest(string formId, string name, string category, byte[] form, string description = null, string instanceName = null,
          int? securityLevel = null, System.Collections.Generic.IEnumerable<global::eDocument.Server.Administrator.eDocument.Server.Services.Resource> resources = null, bool isPublished = true, int visibility = 0,
          DateTime? startDate = null, DateTime? endDate = null, Guid? xftId = null)
        {
            var p = new PublishTemplateRequest();

            p.IsPublished = isPublished;
            p.SetAsCurrentVersion = true;
            p.VersionComment = string.Empty;
            p.TemplateId = Guid.NewGuid();
            p.Document = form;
            p.FormID = formId;
            p.Name = name;
            p.InstanceName = instanceName;
            p.TemplateComment = description;
            p.SecurityLevel = securityLevel;
            p.Category = new global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentTemplateCategory()
            {
                eDocumentTemplateCategoryID = Guid.NewGuid(),
                Caption = category
            };
            p.ParentTemplateId = null;
            p.DeviceId = null;
            p.Visibility = visibility;
            p.StartDate = startDate;
            p.ExpiresDate = endDate;
            p.XftId = xftId;

            if (resources != null) p.Resources = resources.ToArray();

            return p;
        }

        /// <summary>
        /// Authorization and the template limit are checked again at submit time, so a publish is
        /// refused even if the banner was not shown when the page loaded.
        /// </summary>
        protected void btnCreate_Click(object sender, System.EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            var licenseInfo = ApiWrapper.GetLicenseInfo(User);

            if (licenseInfo.HasReachedMaxTemplates())
            {
               divMaxTemplateCountReached.Visible = true;
               lblMaxTemplateCount.Text = licenseInfo.MaxActiveFormsCount.ToString();

               lblMessage.Text = $"Du har nådd maksimalt antall skjema for lisensen: {licenseInfo.MaxActiveFormsCount.ToString()}"; ;
            }
            else
            {
                int? seclev = null;
                // Index 0 means no security level and leaves null; any other choice is parsed as
                // an int, so a value of "2" gives seclev 2.
                if (ddlSecurityLevel.SelectedIndex != 0) seclev = Convert.ToInt32(ddlSecurityLevel.SelectedValue);

                DateTime? fromDate = null;
                DateTime? toDate = null;

                // Blank or unparseable date text leaves the date null without any message, and
                // TryParse uses the server's current culture.
                if (txtFromDate.Text.Trim().Length > 0)
                {
                    DateTime convertedDate;
                    if (DateTime.TryParse(txtFromDate.Text, out convertedDate))
                    {
                        fromDate = convertedDate;
                    }
                }

                if (txtToDate.Text.Trim().Length > 0)
                {
                    DateTime convertedDate;
                    if (DateTime.TryParse(txtToDate.Text, out convertedDate))
                    {
                        toDate = convertedDate;
                    }
                }

                Guid? xftId = null;
                // Index 0 is the '---' entry from BindXftDropDown; any other selected value must
                // parse as a Guid.
                if (ddlMimelioBlankett.SelectedIndex != 0)
                    xftId = new Guid(ddlMimelioBlankett.SelectedValue);

                var service = ServiceLocator.GetService();

                // The category is sent by its display text, not its value; resources are passed as
                // null and the template is always published.
                var request = GetPublishTemplateRequest(txtFormID.Text,
                                     txtName.Text,
                                     ddlTemplateCategory.SelectedItem.Text,
                                     GetBinary(),
                                     txtComment.Text,
                                     txtInstanceName.Text,
                                     seclev,
                                     null,
                                     true,
                                     Convert.ToInt32(ddlVisibility.SelectedValue),
                                     fromDate,
                                     toDate,
                                     xftId);

                // The service call authenticates with the session consumer's own username and
                // password.
                request.Credentials = new global::eDocument.Server.Administrator.eDocument.Server.Services.Credentials
                {
                    Username = SessionData.CurrentConsumer.Username,
                    Password = SessionData.CurrentConsumer.Password
                };

                var response = service.PublishTemplate(request);

                if (response.IsSuccess)
                {
                    using (var newSubscriptionHandling = new PriroroContext())
                    {
                        // Upsert: an existing return-URL row for the subscription is reused,
                        // otherwise a new one is added. All three URLs are trimmed, so blank
                        // inputs store empty strings.
                        ReturnUrlOnSubscription newSubscription = newSubscriptionHandling.ReturnUrlOnSubscriptions.SingleOrDefault(x => x.SubscriptionID == response.SubscriptionId);
                        if (newSubscription == null)
                        {
                            newSubscription = new ReturnUrlOnSubscription();
                            newSubscriptionHandling.ReturnUrlOnSubscriptions.Add(newSubscription);
                        }

                        newSubscription.SubscriptionID = response.SubscriptionId;
                        newSubscription.AbortUrl = txtReturnUrlAbort.Text.Trim();
                        newSubscription.SaveUrl = txtReturnUrlSave.Text.Trim();
                        newSubscription.SendUrl = txtReturnUrlSubmit.Text.Trim();

                        // Single throws if no subscription row with the returned id exists.
                        var newSubscriptionModel = newSubscriptionHandling.Subscriptions.Single(s => s.Id == response.SubscriptionId);
                        // This check reads the consumer's module string with a substring match
                        // instead of licenseInfo. The '---' box entry has an empty value, which
                        // new Guid rejects; Page_Load enables requiredBox under the matching
                        // license check.
                        bool isVaultConfigured = (!string.IsNullOrWhiteSpace(SessionData.CurrentConsumer.AdditionalModules)
                            && SessionData.CurrentConsumer.AdditionalModules.Contains("priroro-vault")) && VaultAdmin.Util.IsVaultConfigured;
                        if (isVaultConfigured)
                        {
                            newSubscriptionModel.FormBoxId = new Guid(ddlBox.SelectedValue);
                        }

                        // One checkbox drives both the publisher and subscriber active flags.
                        newSubscriptionModel.PublisherIsActive = checkActive.Checked;
                        newSubscriptionModel.SubscriberIsActive = checkActive.Checked;

                        // A single SaveChanges writes the return URLs and the subscription changes
                        // together.
                        newSubscriptionHandling.SaveChanges();
                    }

                    // Redirect ends the request here, so nothing after it runs on success.
                    Response.Redirect($"~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID={response.TemplateId}");
                }
                else
                    lblMessage.Text = response.Message;
            }
        }

        /// <summary>
        /// Reads the whole upload into one array, sized by the stream length cast to int.
        /// </summary>
        private byte[] GetBinary()
        {
            Stream s = fleDocumentBinary.PostedFile.InputStream;
            BinaryReader b = new BinaryReader(s);
            byte[] binData = b.ReadBytes((int)s.Length);
            s.Close();
            s.Flush();
            b.Close();

            return binData;
        }
    }

}
