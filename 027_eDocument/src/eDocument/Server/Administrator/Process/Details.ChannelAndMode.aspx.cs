/*
 * Shows one process as read-only details. Page_Load checks authorization, then GetData loads the
 * process data set for the ProcessID in the query string, and UpdateGui copies its fields into
 * HTML-encoded labels. GetData must run first because UpdateGui reads the ds, processID and
 * service fields that GetData sets. The customer name comes from a separate lookup, made only when
 * the process has a customer. The button that jumps to the subscription search is enabled only for
 * mode codes outside a fixed list, and any failure while loading or displaying is rethrown with a
 * message.
 */
namespace eDocument.Server.Administrator.Process
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using global::eDocument.Server.Administrator.eDocument.Server.Services;
	
	/// <summary>
	///		Summary description for WebForm1.
	/// </summary>
	public class Details : Page
	{
		#region Private private properties
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label lblProcessName;
		protected System.Web.UI.WebControls.Label lblChannelTypeName;
		protected System.Web.UI.WebControls.Label lblModeName;
		protected System.Web.UI.WebControls.Label lblComment;
		
		#endregion

		/// <summary>
		/// These fields are set per request by GetData and read by UpdateGui and the button
		/// handler. On a button postback Page_Load runs before the click handler, so processID is
		/// read again from the query string before the redirect uses it.
		/// </summary>
		private eDocumentDataSet ds;
		private AdministratorService service;
		private Guid processID;
		private eDocumentDataSet.ProcessRow process;
		protected System.Web.UI.WebControls.Label lblCustomerName;
		protected System.Web.UI.WebControls.Label lblNewModel;
		protected System.Web.UI.WebControls.Button btnShowProcessOnSubscription;
		protected System.Web.UI.WebControls.Label lblMessage;

		#region Private event handlers

		protected void Page_Load(object sender, System.EventArgs e){
			lblMessage.Text = string.Empty;
			// Response.Redirect ends the response by default, so an unauthorized request never
			// reaches GetData.
			if(!Authorizor.IsAuthorized(false, false)){
				Response.Redirect("~/Forbidden.aspx");
			}
			try {
				GetData();		
                UpdateGui();
			}
			catch (Exception ex) {
		        // The outer message names the failed step, and the original exception is kept as
		        // InnerException.
		        throw new Exception(string.Format("Failed to retrieve the Process. Message: {0}", ex.Message), ex);
			}
		}

		private void GetData() {
			// A missing or malformed ProcessID makes the Guid constructor throw, and Page_Load
			// wraps that exception.
			processID = new Guid(Request.QueryString["ProcessID"]);
			service = ServiceLocator.GetService();
			ds = service.GetProcessByProcessID(processID);
			if (ds == null) {
				throw new Exception("No Process with given id");
			}
		}

		private void UpdateGui(){
			process = ds.Process.FindByProcessID(processID);
			// Label.Text is rendered as raw HTML, so every value is encoded before it is assigned.
			lblProcessName.Text = HttpUtility.HtmlEncode(process.Name);
			lblChannelTypeName.Text = HttpUtility.HtmlEncode(process.ChannelTypeName);
			lblModeName.Text = HttpUtility.HtmlEncode(process.ModeName);
			lblComment.Text = HttpUtility.HtmlEncode(process.Comment);
			
			// Reading a null typed column throws, so CustomerID is read only when it is set. If
			// the customer lookup returns null, the label keeps its markup text.
			if(!process.IsCustomerIDNull()) {
			    eDocumentDataSet dsTemp = service.GetCustomerByCustomerID(process.CustomerID);
			    if(dsTemp != null)
				    lblCustomerName.Text = HttpUtility.HtmlEncode(dsTemp.Consumer[0].Name);
			}

			// A null mode code disables the button, and so does any code in the list below; every
			// other code enables it. For example, ModeCode 2 enables the button and ModeCode 6
			// disables it.
			if (process.IsModeCodeNull()){
				btnShowProcessOnSubscription.Enabled = false;
			}
			else if(process.ModeCode == 1 || process.ModeCode == 6 || process.ModeCode == 7 || process.ModeCode == 8 || process.ModeCode == 9 || process.ModeCode == 10 || process.ModeCode == 13 || process.ModeCode == 14 || process.ModeCode == 15 || process.ModeCode == 16 || process.ModeCode == 17) {
				btnShowProcessOnSubscription.Enabled = false;
			}
			else {
				btnShowProcessOnSubscription.Enabled = true;
			}
		}
		#endregion

		#region Web Forms Designer generated code
		override protected void OnInit(EventArgs e){
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		
		#endregion

		protected void btnShowProcessOnSubscription_OnClick(object sender, System.EventArgs e)
		{
			// The process id is passed to the search page as its Process parameter.
			Response.Redirect("~/Subscription/Search.aspx?Process=" + processID.ToString());
		}
	}
}
