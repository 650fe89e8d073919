/*
 * Uploads a binary .priroro file as a new version of a template and publishes it through the
 * administration service. The template id comes from the eDocumentTemplateID query string on every
 * request. Page_Load refuses templates that are maintained in the web designer, and because it
 * runs on postbacks too, the create button can never publish one. btnCreate_Click reads the
 * optional publish date and the file bytes from GetBinary, builds a PublishVersionRequest with
 * GetPublishTemplateVersionRequest, and adds the session consumer's credentials. It then calls
 * PublishVersion and redirects to the template's edit page on success, or shows the service's
 * message otherwise.
 */
#region Using
using System;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eDocument.Model;
using System.Data.Entity;

using eDocument.Server.Administrator.eDocument.Server.Services;
#endregion

namespace eDocument.Server.Administrator.eDocumentTemplateVersion
{
    public class Create : System.Web.UI.Page
	{
		protected Label Label2;
		protected HtmlInputFile fleDocumentBinary;
		protected HyperLink Hyperlink1;
		protected RequiredFieldValidator RequiredFieldValidator2;
		protected Label Label4;
		protected TextBox txtVersion;
		protected HyperLink Hyperlink2;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected Label Label1;
		protected CheckBox cbUseAsCurrent;
		protected HyperLink Hyperlink3;
		protected TextBox txtPublishDate;
		protected CompareValidator CompareValidator1;
		protected Label Label3;
		protected TextBox txtComment;
		protected Button btnCreate;
		protected Label lblMessage;

		#region Private methods

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!Authorizor.IsAuthorized(false))
                Response.Redirect("~/Forbidden.aspx");

            // new Guid throws if the query string value is missing or is not a GUID.
            var templateID = new Guid(Request.QueryString["eDocumentTemplateID"]);

            using (var db = new global::eDocument.Model.PriroroContext())
            {
                var edocumentTemplate = db.Templates.Single(x => x.Id == templateID);
                // Throwing here stops every request for such a template, including the postback
                // that would publish the upload.
                if (edocumentTemplate.IsMaintainedInWebDesigner)
                    throw new Exception("Cannot upload binary priroro for this template, it is maintained in the new designer");
            }
        }
		#endregion

		#region Override methods

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{

		}

		#endregion

		/// <summary>
		/// Builds the request with a fresh VersionId on every call, so each publish creates a
		/// distinct version. SetAsCurrentVersion ends up as the setAsCurrentVersion argument.
		/// Resources stays unset when null is passed and is copied into an array otherwise.
		/// </summary>
		public global::eDocument.Server.Administrator.eDocument.Server.Services.PublishVersionRequest GetPublishTemplateVersionRequest(Guid templateId, byte[] form, string description = null, bool setAsCurrentVersion = true, System.Collections.Generic.IEnumerable<global::eDocument.Server.Administrator.eDocument.Server.Services.Resource> resources = null, DateTime? publishDate = null)
		{
			var request = new global::eDocument.Server.Administrator.eDocument.Server.Services.PublishVersionRequest();

			request.SetAsCurrentVersion = true;
			request.VersionId = System.Guid.NewGuid();
			request.Document = form;
			request.VersionComment = description;
			request.PublishDate = publishDate;
			request.TemplateId = templateId;
			request.SetAsCurrentVersion = setAsCurrentVersion;
			if (resources != null) {
				request.Resources = resources.ToArray();
			}
			
			return request;
		}

		#region Event methods

		protected void btnCreate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!Authorizor.IsAuthorized(false))
				{
					Response.Redirect("~/Forbidden.aspx");
				}

				DateTime? publishDate;
				publishDate = null;
				// A blank field leaves publishDate null. Other text is parsed with the current
				// culture, and unparsable text throws into the catch below, where it is shown to
				// the user.
				if( txtPublishDate.Text.Trim().Length > 0) {
					publishDate = Convert.ToDateTime(txtPublishDate.Text);
				}

				var service = ServiceLocator.GetService();

				// Resources are passed as null, so uploads from this page never include resource
				// entries.
				var request = GetPublishTemplateVersionRequest(
					new Guid(Request.QueryString["eDocumentTemplateID"]), 
					GetBinary(),
					txtComment.Text,
					cbUseAsCurrent.Checked,
					null,
					publishDate);

				request.Credentials = new Credentials()
					{
						Username = SessionData.CurrentConsumer.Username,
						Password = SessionData.CurrentConsumer.Password
					};
				// Failures reported by the service come back as IsSuccess false with a Message.
				// Exceptions are handled by the catch.
				var response = service.PublishVersion(request);

				if(response.IsSuccess)
					Response.Redirect("~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + Request.QueryString["eDocumentTemplateID"]);
				else
					lblMessage.Text = response.Message;
			}
			catch(Exception ex)
			{
				// Errors from any step, including a bad file extension or date, are shown in the
				// label and not rethrown.
				lblMessage.Text = "Failed to create the eDocument template version. An error occured: " + ex.Message;
			}
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Only the file name's ending is checked, and the comparison is case sensitive, so
		/// "form.PRIRORO" is rejected. The bytes are read in one call using the stream's full
		/// length.
		/// </summary>
		private byte[] GetBinary()
		{
			if(!fleDocumentBinary.PostedFile.FileName.EndsWith(".priroro"))
			{
				throw new Exception("The eDocument file to upload must have an .priroro extension.");
			}
			else
			{
				System.IO.Stream inputStream = fleDocumentBinary.PostedFile.InputStream;

				BinaryReader binaryReader = new BinaryReader(inputStream);
				byte[] binaryData = binaryReader.ReadBytes((int)inputStream.Length);

				inputStream.Close();
				inputStream.Flush();
				binaryReader.Close();

				return binaryData;
			}
		}
		#endregion
	}
}
