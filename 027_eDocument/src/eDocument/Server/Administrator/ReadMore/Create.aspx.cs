/*
 * Creates a read-more link and attaches it to an eDocument template. When the button is clicked,
 * the form fields become a new ReadMore row. A second row links that row to the template id and
 * the Sequence value taken from the query string. Both rows go to the administrator service in one
 * dataset, and the page then redirects to the template details. Any failure, such as bad numbers
 * or a missing query value, shows the exception message and leaves the page open. Page_Load does
 * nothing, so the form starts empty.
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
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	public class Create : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.Label lblMessage;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The Guid constructor throws on a missing or malformed eDocumentTemplateID, and
		/// btnCreate_Click's catch then shows that error; this method is called twice, once for the
		/// link row and once for the redirect URL.
		/// </summary>
		private Guid GetEDocumentTemplateID()
		{
			return new Guid(Request.QueryString["eDocumentTemplateID"]);
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 when Sequence is absent (null) and throws FormatException on
		/// text such as "abc".
		/// </summary>
		private int GetSequence()
		{
			return Convert.ToInt32(Request.QueryString["Sequence"]);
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

		protected void btnCreate_Click(object sender, System.EventArgs e)
		{
			try
			{
				eDocumentDataSet ds = new eDocumentDataSet();
				// Constraints are off so the new rows can be added without loading the rows they
				// reference, such as the template, into this dataset.
				ds.EnforceConstraints = false;
				
				eDocumentDataSet.ReadMoreRow newReadMoreRow			= ds.ReadMore.NewReadMoreRow();

				newReadMoreRow.ReadMoreID							= Guid.NewGuid();
				newReadMoreRow.Caption								= txtCaption.Text;
				// The form has no image field, so ImageUrl is always stored as an empty string.
				newReadMoreRow.ImageUrl								= "";
				newReadMoreRow.HrefTarget							= txtTarget.Text;
				newReadMoreRow.JavaScriptWindowName					= txtJavaScriptWindowName.Text;
				// Convert.ToInt32 throws on empty or non-numeric text, so all four size and
				// position boxes must hold integers or nothing is saved; an empty box is not read
				// as 0.
				newReadMoreRow.JavaScriptWindowWidth				= Convert.ToInt32(txtJavaScriptWindowWidth.Text);
				newReadMoreRow.JavaScriptWindowHeight				= Convert.ToInt32(txtJavaScriptWindowHeight.Text);
				newReadMoreRow.JavaScriptWindowPositionFromLeft		= Convert.ToInt32(txtJavaScriptWindowPositionFromLeft.Text);
				newReadMoreRow.JavaScriptWindowPositionFromTop		= Convert.ToInt32(txtJavaScriptWindowPositionFromTop.Text);
				newReadMoreRow.JavaScriptResizableWindow			= cbJavaScriptResizableWindow.Checked;
				newReadMoreRow.JavaScriptShowScrollBars				= cbJavaScriptShowScrollBars.Checked;
				newReadMoreRow.JavaScriptShowFileMenuBar			= cbJavaScriptShowFileMenuBar.Checked;
				newReadMoreRow.JavaScriptShowToolBar				= cbJavaScriptShowToolBar.Checked;
				newReadMoreRow.JavaScriptShowAddressBar				= cbJavaScriptShowAddressBar.Checked;
				newReadMoreRow.JavaScriptShowLinkBar				= cbJavaScriptShowLinkBar.Checked;
				newReadMoreRow.JavaScriptShowStatusBar				= cbJavaScriptShowStatusBar.Checked;
				// The creator is the consumer of the current session.
				newReadMoreRow.CreatedByConsumerID					= SessionData.ConsumerID;
				// ReadMoreItemMode stores the numeric value of the chosen link type item.
				newReadMoreRow.ReadMoreItemMode						= Convert.ToInt32(ddlLinkType.SelectedValue);
				newReadMoreRow.Url									= txtUrl.Text;
				ds.ReadMore.AddReadMoreRow(newReadMoreRow);

				eDocumentDataSet.ReadMoreOnEDocumentTemplateRow newReadMoreOnEDocumentTemplate = ds.ReadMoreOnEDocumentTemplate.NewReadMoreOnEDocumentTemplateRow();
				
				newReadMoreOnEDocumentTemplate.ReadMoreOnEDocumentTemplateID	= Guid.NewGuid();					
				// Reusing the freshly generated ReadMoreID ties the link row to the new ReadMore
				// row.
				newReadMoreOnEDocumentTemplate.ReadMoreID						= newReadMoreRow.ReadMoreID;
				newReadMoreOnEDocumentTemplate.eDocumentTemplateID				= GetEDocumentTemplateID();
				newReadMoreOnEDocumentTemplate.Sequence							= GetSequence();

				ds.ReadMoreOnEDocumentTemplate.AddReadMoreOnEDocumentTemplateRow(newReadMoreOnEDocumentTemplate);
				
				// Both rows are sent in a single Update call; the redirect is reached only if
				// Update returns without throwing.
				AdministratorService service = ServiceLocator.GetService();
				service.Update(ds);

				// Response.Redirect ends the request with a ThreadAbortException; the catch below
				// also sees it, but the runtime rethrows it, so the redirect still goes through.
				Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID().ToString());
			}
			catch(Exception ex)
			{
				// Only the exception text is shown; a failure before Update means the dataset was
				// never sent.
				lblMessage.Text = ex.Message;
			}

		}
	}
}
