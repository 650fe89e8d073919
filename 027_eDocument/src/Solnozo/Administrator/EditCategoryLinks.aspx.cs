/*
 * Lets a signed-in consumer manage the links attached to one template category, whose ID comes
 * from the CategoryID query string. The first load binds the grid of existing links. The form at
 * the top adds a link, and the grid's edit, update, cancel and delete commands change rows in
 * place. Every change goes through ConsumerService and is followed by LoadGrid, so the grid shows
 * the stored state after each call. The session's consumer ID and the query-string category ID
 * together select the rows, and URLs are checked with System.Uri before anything is saved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;
using eDocument.Consumer;
using eDocument.Consumer.Service;
using eDocument.Server.Administrator;
using eDocument.Server.Administrator.Common;
using Solnozo.Administrator.Common;
using Common.Logging;

namespace Solnozo.Administrator
{
    using ConsumerService = eDocument.Consumer.ConsumerService;
    public class EditCategoryLinks : System.Web.UI.Page
    {
        protected Panel pnlBreadCrumb;
        protected Panel pnlHeading;
        protected Panel pnlMessage;
        protected Label lblMessage;
        protected Panel pnlContent;
        protected Label lblLinkName;
        protected TextBox txtLinkName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblUrl;
        protected TextBox txtUrl;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CustomValidator urlValidator;
        protected Label lblTarget_blank;
        protected CheckBox chkTarget_blank;
        protected Label lblLinkType;
        protected DropDownList ddlLinkType;
        protected TextBox txtComment;
        protected LinkButton lnkBtnSave;
        protected Panel pnlDgMessage;
        protected Label lblDgMessage;
        /// <summary>
        /// Grid of existing links; its EditItemIndex decides which row, if any, renders in edit
        /// mode, and it must be set before LoadGrid rebinds.
        /// </summary>
        protected DataGrid dgLinks;

        private ILog log = LogManager.GetLogger(typeof(EditCategoryLinks).FullName);
        
        /// <summary>
        /// Parsed anew on every read, so a missing or malformed CategoryID makes the Guid
        /// constructor throw each time.
        /// </summary>
        private Guid CategoryID { get { return new Guid(Request.QueryString["CategoryID"]); } }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Authentication
                if (!Authorizor.IsAuthorized(false, false))
                {
                    // Unauthorized requests stop here, so nothing is loaded or cleared.
                    return;
                }

                this.log.Debug("Page_Load() start");            
                // Registered on every request, postbacks included, so the name box regains focus
                // after each round trip.
                this.SetFocus(this.txtLinkName);
                // Cleared on each load because label text is kept in view state, and an earlier
                // error would otherwise reappear on the next postback.
                this.lblMessage.Text = string.Empty;

                if(!IsPostBack)
                {           
                    // Only the first display binds here; on postback the command handlers rebind
                    // after making their change.
                    LoadValues();
                }

                this.log.Debug("Page_Load() end");            
            }        
            catch (Exception exc)
            {
                this.log.Warn("[ERR1=D100] [ERR2=22006] [ERR3=33000] " + exc.Message, exc);                        
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;                
            }
        }
        /// <summary>
        /// First-load setup; the grid contents come from LoadGrid. Reading the query string here
        /// throws if CategoryID is missing, and Page_Load's catch turns that into a message.
        /// </summary>
        private void LoadValues()
        {
            ConsumerService service = new ConsumerService();

            Guid tempCategoryID = new Guid(Request.QueryString["CategoryID"]);
            Guid consumerID = SessionData.Consumer.Id;
            this.LoadGrid();                   
        }

        private void SetFocus(WebControl webcontrol)
        {                        
            string sleepfunction = JavaScriptRepository.SetControlFocus(webcontrol.ClientID);
            // The fixed key means a second registration in the same request is ignored, so only
            // the first focus target counts.
            this.Page.RegisterStartupScript("____SolnozoFocus", sleepfunction); 			
        }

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
			this.dgLinks.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgLinks_CancelCommand);
			this.dgLinks.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgLinks_EditCommand);
			this.dgLinks.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgLinks_UpdateCommand);
		}      		
				
        /// <summary>
		/// Test URL for valid format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void CheckUrl(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
		{		        
			// Assumed valid until the Uri constructor rejects the text. It accepts only absolute
			// URIs, so a value with a scheme passes, while a bare host name, a relative path or an
			// empty box throws UriFormatException and fails.
			e.IsValid = true;
			
			try
			{
				new Uri(this.txtUrl.Text);
			}            
			catch(UriFormatException)
			{                
				e.IsValid = false;
			}			
		}

		/// <summary>
		/// Test URL for valid format
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void CheckUrlOnUpdate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
		{		        
			e.IsValid = true;
			
			try
			{
				// Tests e.Value, the text of the validator's ControlToValidate, rather than a
				// fixed page control, so the same test applies to whatever control the validator
				// is bound to, such as a box in the grid's edit row.
				new Uri(e.Value);
			}            
			catch(UriFormatException)
			{                
				e.IsValid = false;
			}			
		}

		protected void lnkBtnSave_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Save only if validation is OK
                if (this.Page.IsValid)
                {
                    // Each click builds a new record with a freshly generated ID and the current
                    // local time, tied to the session consumer and the query-string category, with
                    // Binary left null.
                    KommuneSkjema kommuneSkjema = new KommuneSkjema();                       

                    kommuneSkjema.Binary = null;
                    kommuneSkjema.Comment = this.txtComment.Text;
                    kommuneSkjema.ConsumerID = SessionData.Consumer.Id;
                    kommuneSkjema.CreatedOn = System.DateTime.Now;           
                    kommuneSkjema.eDocumentTemplateCategoryID = new Guid(Request.QueryString["CategoryID"]);              
                    kommuneSkjema.FileType = ddlLinkType.SelectedValue;
                    kommuneSkjema.KommuneSkjemaID = Guid.NewGuid();
                    kommuneSkjema.Name = this.txtLinkName.Text;               
                    kommuneSkjema.OpenInNewWindow = this.chkTarget_blank.Checked;
                    kommuneSkjema.URL = this.txtUrl.Text;                    

                    ConsumerService service = new ConsumerService();
                    service.UpdateKommuneSkjema(kommuneSkjema);
                    
                    // Rebinding after the save makes the new link appear in the Name-sorted grid.
                    this.LoadGrid();
                }
            }    
            catch (Exception exc)
            {
                this.log.Warn("[ERR1=D100] [ERR2=22008] [ERR3=33000] " + exc.Message, exc);                        
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;
            }            
		}

        /// <summary>
        /// Sets the colour as well as the text, so the message shows in green.
        /// </summary>
        private void SetMessage(string message)
        {            
            this.lblMessage.ForeColor = Color.Green;
            this.lblMessage.Text = message;
        }

        public void lnkDelete_Click(object sender, CommandEventArgs e)
        {            
            // CommandArgument carries the link ID as a string; a value that is not a Guid throws
            // FormatException, which propagates out of this handler.
            Guid categoryLinkID = new Guid((string)e.CommandArgument);
            
            ConsumerService service = new ConsumerService();
            service.DeleteKommuneSkjema(categoryLinkID); 
           
            this.LoadGrid();
        }
        
        private void LoadGrid()
        {
            ConsumerService service = new ConsumerService();                      

            // Select(null, "Name") returns every row of the KommuneSkjema table as an array sorted
            // by Name ascending, and the grid binds to that array directly.
            this.dgLinks.DataSource = service.GetKommuneSkjemaByConsumerIDAndCategoryID(SessionData.Consumer.Id, new Guid(Request.QueryString["CategoryID"])).KommuneSkjema.Select(null,"Name");
            this.dgLinks.DataBind();

            this.lblDgMessage.Text = string.Empty;

            // The same query runs again to count rows; with zero links the grid is hidden rather
            // than shown empty.
            if (service.GetKommuneSkjemaByConsumerIDAndCategoryID(SessionData.Consumer.Id, new Guid(Request.QueryString["CategoryID"])).KommuneSkjema.Count == 0)
            {                
                this.dgLinks.Visible = false;
            }
            else
            {
                this.dgLinks.Visible = true;
            }
        }

        public void dgLinks_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            // -1 means no row is in edit mode; rebinding then renders every row read-only and
            // drops unsaved edits.
            this.dgLinks.EditItemIndex = -1;

            this.LoadGrid();
        }

        public void dgLinks_EditCommand(object sender, DataGridCommandEventArgs e)
        {
            // The clicked row's index becomes the edit row, and the grid must be rebound for the
            // edit template to appear. For example, clicking Edit on the third row sets index 2.
            this.dgLinks.EditItemIndex = e.Item.ItemIndex;
            this.LoadGrid();
        }

        public void dgLinks_UpdateCommand(object sender, DataGridCommandEventArgs e)
        {            
            try
            {
                // False when the edit row's URL validator rejected its value, which leaves the row
                // in edit mode.
                if (this.Page.IsValid)
                {
                    KommuneSkjema kommuneSkjema = new KommuneSkjema();

                    // Values are read from the edit row's controls by ID. A missing control yields
                    // null, the property access then throws, and the catch below reports it.
                    kommuneSkjema.Comment = ((TextBox)e.Item.FindControl("dgTxtComment")).Text;
                    kommuneSkjema.FileType = ((DropDownList)e.Item.FindControl("dgDdlLinkType")).SelectedItem.Value;
                    // The record ID comes from the grid's DataKeys for this row, which identifies
                    // the existing link being edited.
                    kommuneSkjema.KommuneSkjemaID = new Guid(this.dgLinks.DataKeys[e.Item.ItemIndex].ToString());
                    kommuneSkjema.Name = ((TextBox)e.Item.FindControl("dgTxtLinkName")).Text;                  
                    kommuneSkjema.OpenInNewWindow = ((CheckBox)e.Item.FindControl("dgChkTarget_blank")).Checked;                   
                    kommuneSkjema.URL = ((TextBox)e.Item.FindControl("dgTxtUrl")).Text;

                    ConsumerService service = new ConsumerService();
                    service.UpdateKommuneSkjema(kommuneSkjema);

                    // Leaving edit mode before LoadGrid makes the rebind show the saved values
                    // read-only.
                    this.dgLinks.EditItemIndex = -1;

                    this.LoadGrid();                               
                }                
            }
            catch (Exception exc)
            {
                this.log.Warn("[ERR1=D100] [ERR2=22008] [ERR3=33000] " + exc.Message, exc);                        
                this.lblMessage.Text = exc.Message + ": " + exc.StackTrace;                
            }            
        }        
	}
}
