/*
 * Edits one ReadMore link definition chosen by the ReadMoreID query-string value and then returns
 * to the owning template's details page, identified by eDocumentTemplateID. Page_Load loads the
 * row's dataset into the service and ds fields on every request, but fills the controls only on
 * the first request so posted input survives. btnUpdate_Click runs later in the same request and
 * uses those fields: it converts the text boxes, check boxes and drop-down back into typed values,
 * writes them into the row and saves the dataset. Errors from loading, converting or saving are
 * shown as the bare message in lblMessage.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.ReadMore
{
	public class Edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtCaption;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtUrl;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.DropDownList ddlLinkType;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtTarget;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtJavaScriptWindowName;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox txtJavaScriptWindowWidth;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox txtJavaScriptWindowHeight;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox txtJavaScriptWindowPositionFromLeft;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtJavaScriptWindowPositionFromTop;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptResizableWindow;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowScrollBars;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowFileMenuBar;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowToolBar;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowAddressBar;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowLinkBar;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.CheckBox cbJavaScriptShowStatusBar;
		protected System.Web.UI.WebControls.Button btnUpdate;
		protected System.Web.UI.WebControls.Label lblMessage;
		
		private global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService service;
		private global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentDataSet ds;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			
			try
			{
				if(!SessionData.IsAdministratorLoggedIn)
					Response.Redirect("~/Forbidden.aspx");

				// Throws for a missing or malformed ReadMoreID, which the catch below reports.
				Guid readMoreID = new Guid(Request.QueryString["ReadMoreID"]);

				service = ServiceLocator.GetService();
				// Loaded again on every postback, because btnUpdate_Click needs this dataset and
				// fields do not survive between requests.
				ds = service.GetReadMoreByReadMoreID(readMoreID);

				// Filling only on the first request keeps the values the user posted back.
				if(!Page.IsPostBack)
				{
					// A null dataset means nothing was found; the catch shows this message.
					if(ds == null)
						throw new Exception("No ReadMore with given id.");

					// If the row is absent this is null and the next line throws into the catch.
					eDocumentDataSet.ReadMoreRow readMoreRow = ds.ReadMore.FindByReadMoreID(readMoreID);

					txtCaption.Text = readMoreRow.Caption;
					txtTarget.Text = readMoreRow.HrefTarget;

					txtJavaScriptWindowName.Text = readMoreRow.JavaScriptWindowName;
					// Numbers are placed as plain decimal text so btnUpdate_Click can read them
					// back with Convert.ToInt32.
					txtJavaScriptWindowWidth.Text = readMoreRow.JavaScriptWindowWidth.ToString();
					txtJavaScriptWindowHeight.Text = readMoreRow.JavaScriptWindowHeight.ToString();
					txtJavaScriptWindowPositionFromLeft.Text = readMoreRow.JavaScriptWindowPositionFromLeft.ToString();
					txtJavaScriptWindowPositionFromTop.Text = readMoreRow.JavaScriptWindowPositionFromTop.ToString();
					cbJavaScriptResizableWindow.Checked = readMoreRow.JavaScriptResizableWindow;
					cbJavaScriptShowScrollBars.Checked = readMoreRow.JavaScriptShowScrollBars;
					cbJavaScriptShowFileMenuBar.Checked = readMoreRow.JavaScriptShowFileMenuBar;
					cbJavaScriptShowToolBar.Checked = readMoreRow.JavaScriptShowToolBar;
					cbJavaScriptShowAddressBar.Checked = readMoreRow.JavaScriptShowAddressBar;
					cbJavaScriptShowLinkBar.Checked = readMoreRow.JavaScriptShowLinkBar;
					cbJavaScriptShowStatusBar.Checked = readMoreRow.JavaScriptShowStatusBar;

					// Selection is by value, so the list needs an item whose value is the mode
					// number as text, such as "1" or "2"; if none matches, setting SelectedValue
					// throws and the URL below stays empty.
					ddlLinkType.SelectedValue = readMoreRow.ReadMoreItemMode.ToString();
			
					txtUrl.Text = readMoreRow.Url;
				}
			}
			catch(Exception ex)
			{
				lblMessage.Text = ex.Message;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
		/// Used only to build the return address after a successful save.
		/// </summary>
		private Guid GetEDocumentTemplateID()
		{
			return new Guid(Request.QueryString["eDocumentTemplateID"]);
		}

		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The row is found in the dataset that Page_Load loaded in this request; if that
				// load failed, ds or the row is null and the exception is caught below.
				Guid readMoreID = new Guid(Request.QueryString["ReadMoreID"]);
				eDocumentDataSet.ReadMoreRow readMoreRow = ds.ReadMore.FindByReadMoreID(readMoreID);

				readMoreRow.Caption = txtCaption.Text;
				readMoreRow.HrefTarget = txtTarget.Text;

				readMoreRow.JavaScriptWindowName = txtJavaScriptWindowName.Text;
				// Convert.ToInt32 turns "120" into 120 but throws for text such as "12px" or an
				// empty box; the row is then left partly changed in memory, but Update is skipped,
				// so nothing is saved.
				readMoreRow.JavaScriptWindowWidth = Convert.ToInt32(txtJavaScriptWindowWidth.Text);
				readMoreRow.JavaScriptWindowHeight = Convert.ToInt32(txtJavaScriptWindowHeight.Text);
				readMoreRow.JavaScriptWindowPositionFromLeft = Convert.ToInt32(txtJavaScriptWindowPositionFromLeft.Text);
				readMoreRow.JavaScriptWindowPositionFromTop = Convert.ToInt32(txtJavaScriptWindowPositionFromTop.Text);
				readMoreRow.JavaScriptResizableWindow = cbJavaScriptResizableWindow.Checked;
				readMoreRow.JavaScriptShowScrollBars = cbJavaScriptShowScrollBars.Checked;
				readMoreRow.JavaScriptShowFileMenuBar = cbJavaScriptShowFileMenuBar.Checked;
				readMoreRow.JavaScriptShowToolBar = cbJavaScriptShowToolBar.Checked;
				readMoreRow.JavaScriptShowAddressBar = cbJavaScriptShowAddressBar.Checked;
				readMoreRow.JavaScriptShowLinkBar = cbJavaScriptShowLinkBar.Checked;
				readMoreRow.JavaScriptShowStatusBar = cbJavaScriptShowStatusBar.Checked;

				// The selected item's value must be numeric text; it becomes the mode that the
				// details page shows as HREF for 1 or JavaScript pop-up for 2.
				readMoreRow.ReadMoreItemMode = Convert.ToInt32(ddlLinkType.SelectedValue);
				
				readMoreRow.Url = txtUrl.Text;

				// Saves the whole dataset, in which only this row has been modified.
				service.Update(ds);
				// The return address needs eDocumentTemplateID; if that value is missing or
				// malformed, the save above has already happened, but the parse throws and the
				// message replaces the redirect.
				Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID().ToString());
			}
			catch(Exception ex)
			{
				// Shows the bare message for conversion, lookup and save failures alike.
				lblMessage.Text = ex.Message;
			}
		}
	}
}
