/*
 * Shows one template version read-only: its version number, comment, creation time and optional
 * publish date, plus a link to its parent template. The version itself comes from the
 * administration service, looked up by the eDocumentTemplateVersionID query string. The parent
 * template's name is read directly from the database context. UpdateLinks appends the same id to
 * the binary and XSD download links. Any failure, including a malformed id or a missing version or
 * template, is caught and shown in lblMessage. btnEdit_Click sends the user to the edit page for
 * the same version.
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
    public class Details : System.Web.UI.Page
	{
		protected Label Label4;
		protected Label lblVersion;
		protected HyperLink Hyperlink2;
		protected Label Label5;
		protected Label lblSignMode;
		protected HyperLink HyperLink7;
		protected Label Label6;
		protected Label lblSignObject;
		protected HyperLink HyperLink6;
		protected Label Label3;
		protected Label lblComment;
		protected Label Label7;
		protected Label lblCreated;
		protected HyperLink Hyperlink8;
		protected Label Label1;
		protected Label lblPublishDate;
		protected Label Label2;
		protected HyperLink lnkEDocumentTemplate;
		protected Button btnEdit;
		protected Label lblMessage;
		protected HyperLink lnkPriroroBinary;
		protected HyperLink lnkXsd;

		#region Override methods

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Clearing the label first means an old error message never persists across requests.
			lblMessage.Text = "";

			try
			{
				using (var ctx = new PriroroContext())
				{
					var eDocumentTemplateVersionID = new Guid(Request.QueryString["eDocumentTemplateVersionID"]);

					#region Auth
					if(!Authorizor.IsAuthorized())
					{
						Response.Redirect("~/Forbidden.aspx");
					}

					#endregion

					var adminService = ServiceLocator.GetService();
					var eDocumentTemplateVersion = adminService.GetEDocumentTemplateVersionByEDocumentTemplateVersionID(eDocumentTemplateVersionID);

					// The service returns null for an unknown id. Throwing here turns that into
					// the message shown by the catch below.
					if (eDocumentTemplateVersion == null)
					{
						throw new Exception("No eDocument template version with given id.");
					}

					lblVersion.Text = eDocumentTemplateVersion.Version.ToString();
					lblComment.Text = eDocumentTemplateVersion.Comment;
					lblCreated.Text = eDocumentTemplateVersion.CreatedOn.ToString();
					// A missing publish date shows as an empty label, not as a placeholder date.
					lblPublishDate.Text = eDocumentTemplateVersion.PublishDate == null ? "" :  eDocumentTemplateVersion.PublishDate.Value.ToShortDateString();

					// Single throws if the version's template row does not exist, and the catch
					// reports this like any other lookup failure.
					var template = ctx.Templates.Single(t => t.Id == eDocumentTemplateVersion.TemplateId);
					lnkEDocumentTemplate.Text = template.Name;
					lnkEDocumentTemplate.NavigateUrl = "~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + eDocumentTemplateVersion.TemplateId.ToString();

					UpdateLinks(eDocumentTemplateVersionID);
				}
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to retrieve eDocument template version: " + ex.Message;
			}
		}

		/// <summary>
		/// Appends the id to whatever NavigateUrl each link already carries, so the preset URL must
		/// end where the id belongs, for example with a query key and "=".
		/// </summary>
		private void UpdateLinks(Guid eDocumentTemplateVersionID)
		{
			lnkPriroroBinary.NavigateUrl += eDocumentTemplateVersionID.ToString();
			lnkXsd.NavigateUrl += eDocumentTemplateVersionID.ToString();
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

		protected void btnEdit_Click(object sender, System.EventArgs e)
		{
			// The id is parsed as a Guid before the redirect, so a malformed value throws instead
			// of being passed on.
			var eDocumentTemplateVersionID = new Guid(Request.QueryString["eDocumentTemplateVersionID"]);
			Response.Redirect("~/eDocumentTemplateVersion/Edit.aspx?eDocumentTemplateVersionID=" + eDocumentTemplateVersionID.ToString());
		}
		#endregion
	}
}
