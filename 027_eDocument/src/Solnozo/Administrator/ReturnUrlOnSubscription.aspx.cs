/*
 * Edits the send, abort and save return URLs stored for one subscription, whose ID arrives in the
 * SubscriptionID query string. Page_Load checks authorization and the ID, shows the HTML-encoded
 * template name, and copies the subscription ID and category name into SessionData on every
 * request. LoadValues and the save handler then read the subscription ID from the session rather
 * than the query string, so Page_Load must run before them. Saving stores the trimmed URLs through
 * ConsumerService and redirects to the user home page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Consumer;
using eDocument.Consumer.Service;
using eDocument.Core;
using eDocument.Server.Administrator;
using eDocument.Server.Administrator.Common;
using Solnozo.Administrator.Common;
using Common.Logging;

namespace Solnozo.Administrator
{
    using ConsumerService = eDocument.Consumer.ConsumerService;
    public class ReturnUrlOnSubscription : Page 
    {
        protected eDocumentDataSet eDocumentDataSet;
        protected Panel pnlHeading;
        protected Label lblTemplateName;
        protected Panel pnlMessage;
        protected Label lblMessage;
        protected Panel pnlContent;
        protected Label lblReturnUrlSend;
        protected TextBox txtReturnUrlSend;
        protected CustomValidator returnUrlSendValidator;
        protected Label lblReturnUrlAbort;
        protected TextBox txtReturnUrlAbort;
        protected CustomValidator returnUrlAbortValidator;
        protected Label lblReturnUrlSave;
        protected TextBox txtReturnUrlSave;
        protected CustomValidator returnUrlSaveValidator;
        protected LinkButton lnkBtnSave;

        private ILog log = LogManager.GetLogger(typeof(ReturnUrlOnSubscription).FullName);

        /// <summary>
        /// Raw query-string values; TemplateName is HTML-encoded before display, while CategoryName
        /// goes into the session as it is.
        /// </summary>
        private string TemplateName { get { return Request.QueryString["Name"]; } }
        private string CategoryName { get { return Request.QueryString["CategoryName"]; } }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.lnkBtnSave.Click += new System.EventHandler(this.lnkBtnSave_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Authentication
                if (!Authorizor.IsAuthorized(false, false))
                {
                    return;
                }

                // GetSubscriptionID gives Guid.Empty when the parameter is absent, which is
                // reported below; a malformed value throws instead and lands in the catch.
                Guid subscriptionID = GetSubscriptionID();
                if (subscriptionID == Guid.Empty)
                {
                    this.log.Error("[ERR1=D100] [ERR2=22025] [ERR3=33000]");
                    this.lblMessage.Text = "Ugyldig forespørsel. Ingen abonnementsID i URL'en.";
                    return;
                }

                // Encoding keeps markup in the Name parameter from being rendered as HTML.
                this.lblTemplateName.Text = System.Web.HttpUtility.HtmlEncode(this.TemplateName);
                // Written on postbacks too, so the session matches the current URL before the save
                // handler reads it.
                SessionData.SubscriptionID = subscriptionID;
                SessionData.CategoryName = this.CategoryName;

                if (!IsPostBack)
                {
                    SetFocus(this.txtReturnUrlSend);

                    LoadValues();
                }
            }
            catch (Exception exc)
            {
                this.log.Error("[ERR1=D100] [ERR2=22026] [ERR3=33000] " + exc.Message, exc);
                this.lblMessage.Text = exc.Message +": "+exc.StackTrace;
            }
        }

        public void CheckSendUrl(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
        {
            // Same absolute-URI test as the other pages: any text the Uri constructor rejects,
            // including empty or relative text, fails validation. The abort and save checks below
            // repeat it for their own boxes.
            e.IsValid = true;

            try
            {
                new System.Uri(this.txtReturnUrlSend.Text);
            }
            catch (System.UriFormatException)
            {
                e.IsValid = false;
            }
        }

        public void CheckAbortUrl(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
        {
            e.IsValid = true;

            try
            {
                new System.Uri(this.txtReturnUrlAbort.Text);
            }
            catch (System.UriFormatException)
            {
                e.IsValid = false;
            }
        }

        public void CheckSaveUrl(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
        {
            e.IsValid = true;

            try
            {
                new System.Uri(this.txtReturnUrlSave.Text);
            }
            catch (System.UriFormatException)
            {
                e.IsValid = false;
            }
        }

        private void LoadValues()
        {
            this.log.Debug("LoadValues() start");

            ConsumerService service = new ConsumerService();

            // Looks up by the ID just stored in the session; only the first row of the result is
            // shown.
            eDocumentDataSet returnUrlOnSubscription = service.GetReturnUrlOnSubscriptionBySubscriptionID(SessionData.SubscriptionID);

            // No result or no rows leaves the three boxes empty.
            if (returnUrlOnSubscription != null
                && returnUrlOnSubscription.ReturnUrlOnSubscription.Count > 0)
            {
                this.txtReturnUrlSend.Text = returnUrlOnSubscription.ReturnUrlOnSubscription[0].SendUrl;
                this.txtReturnUrlAbort.Text = returnUrlOnSubscription.ReturnUrlOnSubscription[0].AbortUrl;
                this.txtReturnUrlSave.Text = returnUrlOnSubscription.ReturnUrlOnSubscription[0].SaveUrl;
            }

            this.log.Debug("LoadValues() end");
        }

        private Guid GetSubscriptionID()
        {
            Guid subscriptionID = System.Guid.Empty;

            // A present but malformed value makes the Guid constructor throw FormatException.
            if (Request.QueryString["SubscriptionID"] != null)
            {
                subscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
            }

            return subscriptionID;
        }

        private void lnkBtnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stored values are trimmed; validation ran on the text as typed.
                if (this.Page.IsValid)
                {
                    ConsumerService service = new ConsumerService();

                    service.UpdateReturnUrlOnSubscription(SessionData.SubscriptionID, this.txtReturnUrlSend.Text.Trim(), this.txtReturnUrlAbort.Text.Trim(), this.txtReturnUrlSave.Text.Trim());

                    // Reads SessionData.Consumer.Username, so a missing session consumer throws
                    // here, after the update call has already returned.
                    this.log.Info("Saved UpdateReturnUrlOnSubscription. Consumer = " + SessionData.Consumer.Username + " SubscriptionID = " + SessionData.SubscriptionID.ToString());
                    
                    // Passing false avoids ending the response with a ThreadAbortException, which
                    // the catch below would otherwise log as a failure.
                    Response.Redirect("~/User/Home.aspx", false);                    
                }                
            }
            catch (Exception exc)
            {
                this.log.Warn("[ERR1=D100] [ERR2=22027] [ERR3=33000] " + exc.Message, exc);
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;
            }
        }
    }
}
