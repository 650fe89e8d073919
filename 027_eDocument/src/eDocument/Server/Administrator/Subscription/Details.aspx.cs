/*
 * Shows one subscription with its attached processes and periods, and lets the user reorder or
 * remove processes and delete periods. Each request runs GetData, UpdateLabels and BindGrid in
 * that order. GetData builds one data set from the subscription, its processes on subscription and
 * its periods. UpdateLabels fills the detail labels, partly from that data set and partly from
 * PriroroContext queries, and BindGrid binds both grids. Grid commands edit rows in that data set,
 * save through service.Update, then reload and rebind.
 */
namespace eDocument.Server.Administrator.Subscription {
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
    using global::eDocument.Model;

    using global::eDocument.Server.Administrator.eDocument.Server.Services;

	/// <summary>
	///	Summary description for Details.
	/// </summary>
	public class Details : Page {

		#region Private private properties

		protected Label Label4;
		protected HyperLink lnkConsumer;
		protected Label Label2;
		protected HyperLink lnkTemplate;
		protected Label Label5;
		protected CheckBox checkActive;
		protected Label Label12;
		protected Label lblXsl;
		protected Label lblSecurityLevel;
		protected Label Label1;
		protected Label lblMimelioBlankett;
		protected HyperLink HyperLink7;
		protected Label Label3;
		protected Label lblComment;
		protected Label Label14;
		protected Label lblPropertyBag;
		protected Label Label15;
		protected Label lblCultures;
		protected Label Label11;
		protected Label lblFromDate;
		protected Label Label13;
		protected Label lblToDate;
		
		/// <summary>
		/// GetData rebuilds this on every load and after each grid command. The process command
		/// handlers edit its ProcessOnSubscription rows before saving it.
		/// </summary>
		private eDocumentDataSet ds;
		private AdministratorService service;
		protected System.Web.UI.WebControls.Button btnEdit;
		private Guid subscriptionID;
		private eDocumentDataSet.SubscriptionRow subscription;
		protected DataGrid dgProcesses;
		protected Label lblNoProcessesMessage;
		protected Button btnAttachProcess;
		protected DataGrid dgPeriodOnSubscription;
		protected Label lblNoPeriodOnSubscription;
		protected Button btnNewPeriodOnSubscription;
		protected Label lblMessage;
		
		/// <summary>
		/// Counts the process grid items bound so far, using a fixed session key; an absent value
		/// reads as 0. dgProcesses_ItemDataBound uses it to find the first and last rows.
		/// </summary>
		private int ProcessCount {
			get { 
				object o = Session["edoctemplate_processrowCount"];
				if(o == null) {
					return 0;
				}
				else {
					return (int)o;
				}
			}
			set { Session["edoctemplate_processrowCount"] = value; }
		}
		#endregion

		#region Private event handlers

		protected void Page_Load(object sender, EventArgs e){
			lblMessage.Text = "";
			if(!Authorizor.IsAuthorized(false, false)){
				Response.Redirect("~/Forbidden.aspx");
			}
			lblMessage.Text = "";
			try {
				GetData();
				UpdateLabels();		
				BindGrid();
			}
			catch (Exception ex) {
				// Errors are shown on the page instead of rethrown, so the page still renders with
				// whatever labels were filled before the failure.
				lblMessage.Text ="Failed to retrieve the Subscription. An error occured: " + ex.Message;
			}
		}
		
        #endregion

        #region Private methods

        private void GetData() {
			// The counter is reset here because BindGrid always follows GetData, and the
			// item-bound handler counts from 0.
			ProcessCount = 0;
			subscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
			service = ServiceLocator.GetService();
			
			ds = service.GetSubscriptionBySubscriptionID(subscriptionID);
			if (ds == null) {
                throw new Exception("No Subscription with given id");
			}
			// Merging the processes on subscription and the periods into ds lets BindGrid and the
			// command handlers work from a single data set.
			ds.Merge(service.GetProcessOnSubscriptionBySubscriptionID(subscriptionID));
            ds.Merge(service.GetPeriodsOnSubscriptionBySubscriptionId(subscriptionID));

            // Merge copies the loaded rows into a new data set, so later edits to ds do not change
            // the copy kept in session.
            var dsExclude = new eDocumentDataSet();
            dsExclude.Merge(ds);

            Session["dsExclude"] = dsExclude;
		}

		private void UpdateLabels(){
			subscription = ds.Subscription.FindBySubscriptionID(subscriptionID);

			using (var db = new PriroroContext())
			{
                // Active flag is read through PriroroContext rather than the data set; Single throws
                // if no subscription has this id, and the catch in Page_Load shows that as a
                // message.
                var tempSubscription = db.Subscriptions.Single(s => s.Id == subscriptionID);
                checkActive.Checked = tempSubscription.PublisherIsActive;
			}

            lblComment.Text = HttpUtility.HtmlEncode(subscription.Comment);
			// Encoding runs before CRLF is replaced with <br/>, so line breaks show in HTML;
			// encoding afterwards would escape the tag.
			lblPropertyBag.Text = HttpUtility.HtmlEncode(subscription.PropertyBag).Replace("\r\n", "<br/>");
			// SecurityLevel is formatted with the invariant culture, and a null level leaves the
			// label unchanged.
			if (!subscription.IsSecurityLevelNull()) lblSecurityLevel.Text = subscription.SecurityLevel.ToString(CultureInfo.InvariantCulture);
			else {
			}

            // The template link reads "ShortName - Name" when a non-blank short name exists and
            // just Name otherwise. For example, short name X and name Y give "X - Y".
            eDocumentDataSet dsTemp = service.GetEDocumentTemplateByEDocumentTemplateID(subscription.eDocumentTemplateID);
            if (dsTemp != null) {
                String templateName = String.Empty;
                if (!dsTemp.eDocumentTemplate[0].IsShortNameNull()
                    && dsTemp.eDocumentTemplate[0].ShortName.Trim().Length > 0)
                    templateName = dsTemp.eDocumentTemplate[0].ShortName + " - ";
                lnkTemplate.Text = HttpUtility.HtmlEncode(templateName + dsTemp.eDocumentTemplate[0].Name);
                lnkTemplate.NavigateUrl = "../eDocumentTemplate/Details.aspx?eDocumentTemplateID=" +
                                          dsTemp.eDocumentTemplate[0].eDocumentTemplateID.ToString();
            }
		
			
			// Single throws if no Xsl row has this id, and the catch in Page_Load reports that as
			// a message.
			if (!subscription.IsXslIdNull()) {
				using (var db = new PriroroContext()) {
					lblXsl.Text = HttpUtility.HtmlEncode(db.Xsl.Single(x => x.Id == subscription.XslId).Name);
				}
			}
			// When no MimelioBlankettID is set, the label shows a fixed placeholder text instead.
			if (!subscription.IsMimelioBlankettIDNull()) {
				dsTemp = service.GetMimelioBlankettByMimelioBlankettID(subscription.MimelioBlankettID);
				if (dsTemp != null){
					lblMimelioBlankett.Text = HttpUtility.HtmlEncode(dsTemp.MimelioBlankett[0].Name);
				}
			} else {
				lblMimelioBlankett.Text = "[Ingen XFT]";
			}

            // The customer is only read, so it is not tracked. FirstOrDefault leaves the link
            // unset when no customer matches.
            using (var db = new PriroroContext()) {
                var consumer = db.Customers.AsNoTracking().FirstOrDefault(c => c.Id == subscription.SubscribedByConsumerID);
                if (consumer != null) {
                    lnkConsumer.Text = HttpUtility.HtmlEncode(consumer.Name);
                    lnkConsumer.NavigateUrl = "../Consumer/Update.aspx?ConsumerID=" + consumer.Id.ToString();
                }
            }
			// ToShortDateString formats with the current thread culture.
			if (!subscription.IsFromDateNull()) lblFromDate.Text = subscription.FromDate.ToShortDateString();
			if (!subscription.IsToDateNull()) lblToDate.Text = subscription.ToDate.ToShortDateString();
			lblCultures.Text = HttpUtility.HtmlEncode(subscription.AvailableCultures);
		}

        private void BindGrid(){
		// Each grid is shown when its table has rows; otherwise its message label is shown
		// instead.
		dgProcesses.DataSource = ds.ProcessOnSubscription;
			dgProcesses.DataBind();
			if(ds.ProcessOnSubscription.Count == 0){
				dgProcesses.Visible = false;
				lblNoProcessesMessage.Visible = true;
			}
			else {
				dgProcesses.Visible = true;
				lblNoProcessesMessage.Visible = false;
			}
            dgPeriodOnSubscription.DataSource = ds.PeriodOnSubscription;
            dgPeriodOnSubscription.DataBind();
            if (ds.PeriodOnSubscription.Count == 0)
            {
                dgPeriodOnSubscription.Visible = false;
                lblNoPeriodOnSubscription.Visible = true;
            }
            else
            {
                dgPeriodOnSubscription.Visible = true;
                lblNoPeriodOnSubscription.Visible = false;
            }
		}

        /// <summary>
        /// The handlers read fixed cell positions: cell 0 holds the row id, cell 1 the ProcessID,
        /// and cell 5 the mode code. Cells 7 and 8 hold the move up and move down buttons.
        /// </summary>
        private Guid GetProcessID(DataGridItem item){
			Guid id = new Guid(item.Cells[1].Text);
			return id;
		}
		private void DisableMoveDown(DataGridItemEventArgs e){
			((WebControl)e.Item.Cells[8].Controls[0]).Enabled = false;
		}
		private void DisableMoveUp(DataGridItemEventArgs e){
			((WebControl)e.Item.Cells[7].Controls[0]).Enabled = false;
		}

        /// <summary>
        /// The first row moves one step later and the second one step earlier, so adjacent
        /// sequences 2 and 3 become 3 and 2. The caller saves the change with service.Update.
        /// </summary>
        private void SwapProcess(eDocumentDataSet.ProcessOnSubscriptionRow moveDown, eDocumentDataSet.ProcessOnSubscriptionRow moveUp){
			moveDown.Sequence++;
			moveUp.Sequence--;
		}

		private Guid GetProcessOnSubscriptionID(DataGridItem item){
			Guid id = new Guid(item.Cells[0].Text);
			return id;
		}

		private int GetProcessModeCode(DataGridItem item){
			return Convert.ToInt32(item.Cells[5].Text);
		}
		
		#endregion
		
		#region Web Forms Designer generated code
		override protected void OnInit(EventArgs e){
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}
		
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.dgProcesses.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgProcesses_ItemCommand);
            this.dgProcesses.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgProcesses_DeleteCommand);
            this.dgProcesses.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgProcesses_ItemDataBound);
            this.dgPeriodOnSubscription.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgPeriodOnSubscription_ItemCommand);
            this.dgPeriodOnSubscription.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgPeriodOnSubscription_DeleteCommand);
        }
        /// <summary>
        /// Only the Edit command acts. It redirects with the subscription id and the period id read
        /// from cell 0.
        /// </summary>
        private void dgPeriodOnSubscription_ItemCommand(object source, DataGridCommandEventArgs e){
            if (e.CommandName == "Edit"){
                Response.Redirect("~/Subscription/PeriodOnSubscriptionEdit.aspx?SubscriptionId=" + subscriptionID.ToString() + "&PeriodOnSubscriptionId=" + GetPeriodOnSubscriptionId(e.Item).ToString());
            }
        }
        /// <summary>
        /// ds is reloaded and the grids rebound even when the delete fails, so the grids show the
        /// stored state while the error text stays.
        /// </summary>
        private void dgPeriodOnSubscription_DeleteCommand(object source, DataGridCommandEventArgs e){
            try {
                Guid periodOnSubscriptionId = GetPeriodOnSubscriptionId(e.Item);
                service.DeletePeriodOnSubscription(periodOnSubscriptionId);
            }
            catch (Exception ex){
                lblMessage.Text = string.Format("Unable to delete period on subscription. An error occured: {0}", ex.Message);
            }
            GetData();
            BindGrid();
        }

        private Guid GetPeriodOnSubscriptionId(DataGridItem item){
            return new Guid(item.Cells[0].Text);
        }
        #endregion

        private void dgProcesses_DeleteCommand(object source, DataGridCommandEventArgs e){
			Guid processOnSubscriptionID = GetProcessOnSubscriptionID(e.Item);
			int startIndex = -1;
			for(int i = 0; i < ds.ProcessOnSubscription.Count; i++){
                eDocumentDataSet.ProcessOnSubscriptionRow processOnSubscription = ds.ProcessOnSubscription[i];
				if(processOnSubscription.ProcessOnSubscriptionID == processOnSubscriptionID){
					// For a loaded row, Delete marks it Deleted instead of removing it, so it
					// keeps index i and renumbering starts at i+1.
					processOnSubscription.Delete();
					startIndex = i+1;
					break;
				}
			}
			// After the removed row, each later step moves up one place so the sequence stays
			// gapless; with steps 1,2,3,4 and step 2 removed, 3 and 4 become 2 and 3. If no row
			// matched, startIndex is -1 and the loop is skipped.
			for(int i = startIndex; startIndex >= 0 && i <  ds.ProcessOnSubscription.Count; i++){
				eDocumentDataSet.ProcessOnSubscriptionRow processOnSubscription = ds.ProcessOnSubscription[i];
				processOnSubscription.Sequence--;
			}
			try{
				// The save and the reload share one try block. If the save fails, ds is not
				// reloaded and only the message is set.
				service.Update(ds);
				GetData();
				BindGrid();
			}
			catch(Exception ex){
				lblMessage.Text = "Unable to remove the process. An error occured: " + ex.Message;
			}
		}

		/// <summary>
		/// ds was rebuilt in Page_Load just as the grid was bound, so a row's table neighbours are
		/// its grid neighbours. MoveDown swaps sequences with the next row, and MoveUp swaps with
		/// the previous row.
		/// </summary>
		private void dgProcesses_ItemCommand(object source, DataGridCommandEventArgs e){
			if(e.CommandName == "MoveDown"){
				Guid processOnSubscriptionID = GetProcessOnSubscriptionID(e.Item);
				for(int i = 0; i < ds.ProcessOnSubscription.Count; i++){
                    eDocumentDataSet.ProcessOnSubscriptionRow processOnSubscription = ds.ProcessOnSubscription[i];
					if(processOnSubscription.ProcessOnSubscriptionID == processOnSubscriptionID){
						SwapProcess(processOnSubscription, ds.ProcessOnSubscription[i+1]);
						break;
					}
				}
			}
			else if(e.CommandName=="MoveUp"){
				Guid processOnSubscriptionID = GetProcessOnSubscriptionID(e.Item);
				for(int i = 0; i < ds.ProcessOnSubscription.Count; i++){
                    eDocumentDataSet.ProcessOnSubscriptionRow processOnSubscription = ds.ProcessOnSubscription[i];
					if(processOnSubscription.ProcessOnSubscriptionID == processOnSubscriptionID){
						SwapProcess(ds.ProcessOnSubscription[i-1], processOnSubscription);
						break;
					}
				}
			}
			try{
				service.Update(ds);
			}
			catch(Exception ex){
				lblMessage.Text = "Unable to move the Process up or down. An error occured: " + ex.Message;
			}
			// Unlike delete, reload and rebind run even when the save fails.
			GetData();
			BindGrid();
		}

		/// <summary>
		/// Header and footer items are skipped, so ProcessCount equals the zero-based index of the
		/// data row. Index 0 disables Move Up and index Count-1 disables Move Down, so a single
		/// process has both disabled.
		/// </summary>
		private void dgProcesses_ItemDataBound(object sender, DataGridItemEventArgs e){
			if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem){
				Guid processID = GetProcessID(e.Item);
                // The name comes from the Process table merged into ds, found by the ProcessID in
                // cell 1, and it replaces the cell text.
                var process = ds.Process.FindByProcessID(processID);
				e.Item.Cells[2].Text = HttpUtility.HtmlEncode(process.Name);
				if(ProcessCount == 0){
					DisableMoveUp(e);
				}
				if(ProcessCount == ds.ProcessOnSubscription.Count-1){
					DisableMoveDown(e);
				}
				ProcessCount++;
			}
		}
		protected void btnAttachProcess_Click(object sender, System.EventArgs e)
		{
			// The subscription id is passed on unchanged from this page's query string.
			Response.Redirect("~/Subscription/AttachProcess.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);	
		}

		protected void btnEdit_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("~/Subscription/Edit.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);
		}
		
		protected void btnNewPeriodOnSubscription_OnClick(object sender, System.EventArgs e){
			Response.Redirect("~/Subscription/PeriodOnSubscriptionCreate.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);	
		}
	}
}
