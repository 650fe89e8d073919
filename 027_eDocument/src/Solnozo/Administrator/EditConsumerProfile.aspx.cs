/*
 * Edits the three return URLs (send, abort, save) stored for the signed-in consumer. After the
 * authorization check, the page requires a non-empty consumer ID from the session and on first
 * load fills the boxes from ConsumerService. Each box has its own server validator that accepts
 * only an absolute URI. The save handler stores the trimmed values and redirects to the user home
 * page.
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
    public class EditConsumerProfile : Page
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
        
        private ILog log = LogManager.GetLogger(typeof(EditConsumerProfile).FullName);

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Wires the save button and the Load event to their handlers.
        /// </summary>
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
                    // Unauthorized requests leave the page untouched.
                    return;
                }

                Guid consumerID = SessionData.Consumer.Id;
                // An empty consumer ID stops processing before any values are loaded, leaving only
                // the error message on the page.
                if (consumerID == Guid.Empty)
                {
                    this.log.Error("[ERR1=D100] [ERR2=22028] [ERR3=33000]");
                    this.lblMessage.Text = "Ugyldig forespørsel. Ingen ConsumerID i URL'en.";
                    return;
                }

                if (!IsPostBack)
                {
                    // Page.SetFocus puts the cursor in the first URL box, on first display only.
                    SetFocus(this.txtReturnUrlSend);

                    LoadValues();
                }
            }
            catch (Exception exc)
            {
                this.log.Error("[ERR1=D100] [ERR2=22029] [ERR3=33000] " + exc.Message, exc);
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;
            }
        }

        public void CheckSendUrl(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
        {
            // Valid until the Uri constructor throws. Relative text, an empty box or a value
            // without a scheme raises UriFormatException and fails validation. The abort and save
            // checks below work the same way on their own boxes.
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

            // Returns a data set whose ReturnUrlOnConsumer table holds the stored URLs; only its
            // first row is used.
            eDocumentDataSet returnUrlOnConsumer = service.GetReturnUrlOnConsumerByConsumerID(SessionData.Consumer.Id);

            // A null result or an empty table leaves the boxes blank, so a consumer with no stored
            // URLs starts from empty fields.
            if (returnUrlOnConsumer != null
                && returnUrlOnConsumer.ReturnUrlOnConsumer.Count > 0)
            {
                this.txtReturnUrlSend.Text = returnUrlOnConsumer.ReturnUrlOnConsumer[0].SendUrl;
                this.txtReturnUrlAbort.Text = returnUrlOnConsumer.ReturnUrlOnConsumer[0].AbortUrl;
                this.txtReturnUrlSave.Text = returnUrlOnConsumer.ReturnUrlOnConsumer[0].SaveUrl;
            }

            this.log.Debug("LoadValues() end");
        }

        /// <summary>
        /// Reads ConsumerID from the query string: an absent value gives Guid.Empty, and a present
        /// but malformed one throws FormatException.
        /// </summary>
        private Guid GetConsumerID()
        {
            Guid consumerID = System.Guid.Empty;

            if (Request.QueryString["ConsumerID"] != null)
            {
                consumerID = new Guid(Request.QueryString["ConsumerID"]);
            }

            return consumerID;
        }

        private void lnkBtnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs on the untrimmed text, while the stored values are trimmed.
                if (this.Page.IsValid)
                {
                    ConsumerService service = new ConsumerService();
                    
                    service.UpdateReturnUrlOnConsumer(SessionData.Consumer.Id, this.txtReturnUrlSend.Text.Trim(), this.txtReturnUrlAbort.Text.Trim(), this.txtReturnUrlSave.Text.Trim());

                    this.log.Info("Saved UpdateReturnUrlOnConsumer. Consumer = " + SessionData.Consumer.Username);

                    // Passing false lets the response finish normally instead of aborting the
                    // thread, so no ThreadAbortException reaches the catch below.
                    Response.Redirect("~/User/Home.aspx", false);
                }
            }
            catch (Exception exc)
            {
                this.log.Warn("[ERR1=D100] [ERR2=22030] [ERR3=33000] " + exc.Message, exc);
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;
            }
        }
    }
}
