/*
 * Lets an administrator edit the name, comment and restart interval of one process, chosen by the
 * ProcessID query value. Every request first checks authorization and then checks that the process
 * belongs to the session's consumer. The form is filled only on the first load, so posted edits
 * are not overwritten. On postback the update handler reloads the process as a tracked entity and
 * rejects a name that another process of the same consumer already uses. It then writes the
 * fields, saves, and returns to the process list.
 */
namespace eDocument.Server.Administrator.Process
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using global::eDocument.Server.Administrator.eDocument.Server.Services;
	using global::eDocument.Model;
	using System.Linq;
	using Brevity;
	using System.Data.Entity;

	public class Edit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtComment;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtRestartAbortedProcessInterval;
		protected System.Web.UI.WebControls.Button btnUpdate;
		protected System.Web.UI.WebControls.Label lblMessage;

		#region Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Cleared on every request so that a duplicate-name message from an earlier postback
            // does not stay visible.
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            // A missing ProcessID or one that is not a GUID makes this constructor throw, and
            // nothing here catches the error.
            Guid processID = new Guid(Request.QueryString["ProcessID"]);

            using (PriroroContext c = new PriroroContext())
            {
                // Single throws when no process has this id. Page_Load runs before postback event
                // handlers, so this ownership check also guards btnUpdate_Click, which does not
                // repeat it.
                Process process = c.Processes.AsNoTracking().Single(p => p.Id == processID);
                if (process.CustomerId != SessionData.ConsumerID)
                    throw new Exception($"Current consumer {SessionData.ConsumerID} is not the owner of process {processID}.");

                if (!IsPostBack)
                {
                    var mprocess = c.Processes.Single(p => p.Id == processID);
                    txtName.Text = mprocess.Name;
                    txtComment.Text = mprocess.Comment;
                    if (mprocess.RestartAbortedProcessInterval.HasValue)
                        txtRestartAbortedProcessInterval.Text = mprocess.RestartAbortedProcessInterval.ToString();
                }
            }
		}
		#endregion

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

		#region btnUpdate_Click
		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
            using (PriroroContext c = new PriroroContext())
            {
                Guid processID = new Guid(Request.QueryString["ProcessID"]);
                Process process = c.Processes.Single(p => p.Id == processID);

                // Names must be unique per consumer. The process's own id is excluded, so saving
                // without renaming it does not clash with itself.
                if (c.Processes.Any(x => x.CustomerId == SessionData.ConsumerID && x.Name == txtName.Text && x.Id != process.Id))
                {
                    lblMessage.Text = "Prosess med dette navnet finnes allerede. Gi prosessen et unikt navn.";
                    return;
                }

                process.Name = txtName.Text;
                process.Comment = txtComment.Text;

                // Empty text and "0" both clear the interval, so "0" is stored as null rather than
                // zero. Any other text goes through ToInt.
                if (string.IsNullOrEmpty(txtRestartAbortedProcessInterval.Text) || txtRestartAbortedProcessInterval.Text == "0")
                    process.RestartAbortedProcessInterval = null;
                else
                    process.RestartAbortedProcessInterval = txtRestartAbortedProcessInterval.Text.ToInt();

                // process came from a tracked query, so the property changes above are what
                // SaveChanges writes.
                c.SaveChanges();
                Response.Redirect("~/Process/List.aspx");
            }
		}
		#endregion
	}
}
