/*
 * Deletes the template named by the eDocumentTemplateID query value through the administrator
 * service. It then redirects to the "return" query value if that looks like a local path, and to
 * the template list otherwise.
 */
using System;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Services;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class Delete : System.Web.UI.Page
    {
        private AdministratorService service = ServiceLocator.GetService();

        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            // A missing or malformed id makes the Guid constructor throw before any delete is
            // attempted.
            var id = new Guid(Request.QueryString["eDocumentTemplateID"]);
            service.DryDeletevlaRenTemplate(id);

            string redirectTo = Request.QueryString["return"];

            if (!string.IsNullOrEmpty(redirectTo) && IsLocalUrl(redirectTo))
                Response.Redirect(redirectTo, false);
            else
            {
                Response.Redirect("~/eDocumentTemplate/List.aspx", false);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            return Uri.IsWellFormedUriString(url, UriKind.Relative)
                && !url.StartsWith("//")
                && !url.Contains("\\");
        }
    }
}
