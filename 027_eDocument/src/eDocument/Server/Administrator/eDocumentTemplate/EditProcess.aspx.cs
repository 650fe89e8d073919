/*
 * Declares the controls of a process editing form: name and URL labels, an async check box and an
 * update button. Both the load handler and the update click handler are empty, so the page shows
 * only its markup and posting it changes nothing.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
	/// <summary>
	/// Summary description for EditProcess.
	/// </summary>
	public class EditProcess : System.Web.UI.Page
	{

		#region form controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblName;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblUrl;
		protected System.Web.UI.WebControls.HyperLink Hyperlink1;
		protected System.Web.UI.WebControls.Label Label3;
		/// <summary>
		/// The check box's state is never read anywhere in this class.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox cbIsAsync;
		protected System.Web.UI.WebControls.HyperLink Hyperlink2;
		protected System.Web.UI.WebControls.Button btnUpdate;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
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
		/// A click posts back and runs no code here, so nothing is saved.
		/// </summary>
		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
