/*
 * Lets a logged-in administrator add one directory record for the current consumer. Page_Load
 * clears the message and redirects anyone without an administrator session, and btnCreate_Click
 * builds a single new row from the three text boxes and hands it to the administrator service. On
 * success the browser moves to the list page; any exception from the service is shown in
 * lblMessage and the form keeps its input.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.FileSystemDirectory
{
	public class Create : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtPath;
		protected System.Web.UI.WebControls.HyperLink Hyperlink1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtComment;
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.Label lblMessage;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			

			if(!SessionData.IsAdministratorLoggedIn)
				Response.Redirect("~/Forbidden.aspx");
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
			// Checked again before anything is written; Response.Redirect with one argument ends
			// the request, so nothing below runs for a visitor without an administrator session.
			if(!SessionData.IsAdministratorLoggedIn)
				Response.Redirect("~/Forbidden.aspx");

			// The page validators must all pass; otherwise the click does nothing and their
			// messages are shown.
			if(!Page.IsValid)
				return;

			eDocumentDataSet ds = new eDocumentDataSet();
			// Constraint checks are off, so this row can be added to an otherwise empty dataset
			// without any rows it may relate to.
			ds.EnforceConstraints = false;
			eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectoryRow = ds.FileSystemDirectory.NewFileSystemDirectoryRow();
			// The key is made here as a new Guid, so each click creates a distinct record.
			fileSystemDirectoryRow.FileSystemDirectoryID = System.Guid.NewGuid();
			fileSystemDirectoryRow.ConsumerID = SessionData.ConsumerID;
			fileSystemDirectoryRow.Name = txtName.Text;
			// CreatedOn uses the web server's local clock.
			fileSystemDirectoryRow.CreatedOn = DateTime.Now;
			fileSystemDirectoryRow.Comment = txtComment.Text;
			fileSystemDirectoryRow.Path = txtPath.Text;
			
			ds.FileSystemDirectory.AddFileSystemDirectoryRow(fileSystemDirectoryRow);

			global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService admService = ServiceLocator.GetService();
			
			try
			{
				// Update receives the dataset with the row in the Added state; if it throws, the
				// redirect below is skipped and the catch shows the error.
				admService.Update(ds);
				Response.Redirect("~/FileSystemDirectory/List.aspx");
			}
			catch(Exception ex)
			{
				// The service's exception text is appended to a fixed prefix.
				lblMessage.Text = "Failed to create the FileSystemDirectory. An error occured: " + ex.Message;
			}
		}
	}
}
