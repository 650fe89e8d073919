/*
 * Edits a template version's number, publish date and comment. Page_Load reads the version through
 * the administration service and fills the fields only on the first request, so a postback keeps
 * what the user typed. btnUpdate_Click loads the same version as a tracked entity from the
 * database context, copies the parsed fields onto it, and saves. It then redirects to the details
 * page. Sign mode and sign object drop-downs are declared but neither method reads or fills them.
 * Errors in either method are shown in lblMessage.
 */
#region Using
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Entity;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
#endregion

namespace eDocument.Server.Administrator.eDocumentTemplateVersion
{
    public class Edit : System.Web.UI.Page
    {
		protected Label Label4;
		protected TextBox txtVersion;
		protected HyperLink Hyperlink2;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected Label Label5;
		protected DropDownList ddlSignMode;
		protected HyperLink HyperLink7;
		protected Label Label6;
		protected DropDownList ddlSignObject;
		protected HyperLink HyperLink6;
		protected TextBox txtPublishDate;
		protected CompareValidator CompareValidator1;
		protected Label Label3;
		protected TextBox txtComment;
		protected Button btnUpdate;
		protected Label lblMessage;

		#region Override methods
		protected void Page_Load(object sender, EventArgs e)
		{
			lblMessage.Text = "";

			try
			{
				var eDocumentTemplateVersionID = new Guid(Request.QueryString["eDocumentTemplateVersionID"]);

				#region Auth
				if(!Authorizor.IsAuthorized())
				{
					Response.Redirect("~/Forbidden.aspx");
				}

				#endregion
				var adminService = ServiceLocator.GetService();
				// The version is fetched on every request, although it is only used on the first.
				var eDocumentTemplateVersion = adminService.GetEDocumentTemplateVersionByEDocumentTemplateVersionID(eDocumentTemplateVersionID);

				if(!IsPostBack)
				{
					// The null check runs only on the first request, so an unknown id is reported
					// once and then ignored on postbacks.
					if(eDocumentTemplateVersion == null)
					{
						throw new Exception("No eDocument template version with given id.");
					}
					
					txtVersion.Text = eDocumentTemplateVersion.Version.ToString();
					txtPublishDate.Text = eDocumentTemplateVersion.PublishDate == null ? "" : eDocumentTemplateVersion.PublishDate.Value.ToShortDateString();

					txtComment.Text = eDocumentTemplateVersion.Comment;
				}
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to retrieve administrator data: " + ex.Message;
			}
		
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{

		}
		#endregion

		#region Event methods
		protected void btnUpdate_Click(object sender, System.EventArgs e)
        {
			try
            {
				using( var ctx = new PriroroContext())
				{
					var eDocumentTemplateVersionID = new Guid(Request.QueryString["eDocumentTemplateVersionID"]);

					// Single throws if the id matches no version. The catch reports that like any
					// other failure.
					global::eDocument.Model.TemplateVersion eDocumentTemplateVersion = ctx.TemplateVersions.Single(v => v.Id == eDocumentTemplateVersionID);

					try
					{
						// Parsing uses the current culture, so "2" becomes 2.0. Any parse failure
						// is replaced by a friendlier message.
						eDocumentTemplateVersion.Version = Convert.ToDouble(txtVersion.Text);
					}
					catch
					{
						throw new Exception("Version must be a valid decimal value.");
					}

					// Clearing the text removes the publish date instead of keeping the old one.
					if (txtPublishDate.Text.Trim().Length > 0) {
						eDocumentTemplateVersion.PublishDate = Convert.ToDateTime(txtPublishDate.Text);
						
					} else {
						eDocumentTemplateVersion.PublishDate = null;
					}

					eDocumentTemplateVersion.Comment = txtComment.Text;
					// The entity is tracked by ctx, so SaveChanges writes only the fields changed
					// above.
					ctx.SaveChanges();

					Response.Redirect("~/eDocumentTemplateVersion/Details.aspx?eDocumentTemplateVersionID=" + eDocumentTemplateVersionID.ToString());
				}
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to update eDocument template version. An error occured: " + ex.Message;
			}
		}
		#endregion
	}
}
