/*
 * Shows one directory record read-only, chosen by the FileSystemDirectoryID query-string value.
 * Page_Load fetches the record through the administrator service, fills the labels, and builds the
 * full path by joining the consumer's root folder, also from the service, with the stored relative
 * path. Any failure, including a missing or malformed id, ends as a message in lblMessage instead
 * of the data. btnEdit_Click passes the same id on to the edit page.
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
	public class Details : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblFolderName;
		protected System.Web.UI.WebControls.HyperLink Hyperlink1;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label lblActualPath;
		protected System.Web.UI.WebControls.HyperLink Hyperlink3;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label lblComment;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label lblCreatedOn;
		protected System.Web.UI.WebControls.HyperLink Hyperlink2;
		protected System.Web.UI.WebControls.Button btnEdit;
		protected System.Web.UI.WebControls.Label lblMessage;

		private global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService service;
		private global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentDataSet ds;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
		
			try
			{
				// The Guid constructor throws for a missing or malformed value; the catch below
				// turns that into the page message.
				Guid id = new Guid(Request.QueryString["FileSystemDirectoryID"]);

				if(!SessionData.IsAdministratorLoggedIn)
					Response.Redirect("~/Forbidden.aspx");
				

				service = ServiceLocator.GetService();
				ds = service.GetFileSystemDirectoryByFileSystemDirectoryID(id);

				// A null dataset means nothing was found; throwing sends control to the same catch
				// as every other failure.
				if(ds == null)
					throw new Exception("No FileSystemDirectory with given id.");

				// If the row is not in the returned table this is null, and the next line throws,
				// which the catch reports.
				eDocumentDataSet.FileSystemDirectoryRow FileSystemDirectoryRow = ds.FileSystemDirectory.FindByFileSystemDirectoryID(id);
				
				lblName.Text = FileSystemDirectoryRow.Name;
				lblComment.Text = FileSystemDirectoryRow.Comment;
				lblFolderName.Text = FileSystemDirectoryRow.Path;
				
				lblCreatedOn.Text = FileSystemDirectoryRow.CreatedOn.ToString();

				// The root folder depends on the session's consumer, not on the record.
				string directoryRoot = service.GetFileSystemDirectoryFolder(SessionData.ConsumerID);
			
				string actualRelativePath = FileSystemDirectoryRow.Path;

				// Inserts one backslash only when neither side supplies one. Example: root D:\Root
				// and path Inbox give D:\Root\Inbox; root D:\Root\ and path Inbox are joined
				// unchanged.
				if(!directoryRoot.EndsWith ("\\") && !actualRelativePath.StartsWith("\\"))
					directoryRoot += "\\";

				lblActualPath.Text = directoryRoot + actualRelativePath;
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to retrieve FileSystemDirectory: " + ex.Message;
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

		protected void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Forwards the raw query-string value without parsing it again.
			Response.Redirect("~/FileSystemDirectory/Edit.aspx?FileSystemDirectoryID=" + Request.QueryString["FileSystemDirectoryID"]);
		}
	}
}
