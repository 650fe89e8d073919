/*
 * Edits the name, path and comment of one directory record chosen by the FileSystemDirectoryID
 * query-string value. Page_Load loads the record's dataset into the service and ds fields on every
 * request, including postbacks, but copies its values into the text boxes only on the first
 * request, so typed input is not overwritten. btnUpdate_Click runs after Page_Load in the same
 * request and relies on those fields: it writes the text box values into the row and saves the
 * dataset. A successful save goes to the details page; failures appear in lblMessage.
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
	public class Edit : System.Web.UI.Page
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

				Guid id = new Guid(Request.QueryString["FileSystemDirectoryID"]);

				service = ServiceLocator.GetService();
				// Loaded again on each postback because fields do not survive between requests and
				// the click handler needs this dataset.
				ds = service.GetFileSystemDirectoryByFileSystemDirectoryID(id);

				// Filling only on the first request keeps the values the user posted back.
				if(!IsPostBack)
				{
					if(ds == null)
						throw new Exception("No FileSystemDirectory with given id.");

					eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectoryRow = ds.FileSystemDirectory.FindByFileSystemDirectoryID(id);

					txtName.Text = fileSystemDirectoryRow.Name;
					txtPath.Text = fileSystemDirectoryRow.Path;
					txtComment.Text = fileSystemDirectoryRow.Comment;
					
				}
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

		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// The page validators must all pass before anything is changed.
			if(!Page.IsValid)
				return;

			try
			{
				Guid id = new Guid(Request.QueryString["FileSystemDirectoryID"]);
				// Uses the dataset Page_Load loaded in this request; if that load failed, ds or
				// the row is null and the resulting exception is caught below.
				eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectoryRow = ds.FileSystemDirectory.FindByFileSystemDirectoryID(id);

				fileSystemDirectoryRow.Name = txtName.Text;
				fileSystemDirectoryRow.Comment = txtComment.Text;
				fileSystemDirectoryRow.Path = txtPath.Text;

				// Only name, comment and path change, so CreatedOn and ConsumerID keep their
				// stored values when the modified row is saved.
				service.Update(ds);
				// The id is rebuilt from the parsed Guid, so the details page gets the standard
				// hyphenated form.
				Response.Redirect("~/FileSystemDirectory/Details.aspx?FileSystemDirectoryID=" + id.ToString());
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to update FileSystemDirectory data: " + ex.Message;
			}
		}
	}
}
