/*
 * Defines a property bag that pairs a template's identity, publishing, timing, versioning and
 * editing fields with its subscription, and a page that restores one template. The page checks
 * authorization, reads the template id from the query string and passes it to the service's
 * RestorevlaRenTemplate. It then redirects to the caller's return path if IsLocalUrl accepts it,
 * or otherwise writes a plain message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;

using Ionic.Zip;

using System.Web.Configuration;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Administrator;
using System.Security.Principal;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    /// <summary>
    /// Holds data only, with no behavior; Subscription carries the related model object alongside
    /// the flat SubscriptionId.
    /// </summary>
    internal class TemplateWithSubscription
    {
        public Guid TemplateId { get; set; }
        public string FormId { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsPublished { get; set; }
        public string CustomerUsername { get; set; }
        public string ViewerUrl { get; set; }
        public Guid SubscriptionId { get; set; }
        public bool HasFieldRelation { get; set; }
        public string TemplateCreatedByCustomerName { get; set; }

        public bool IsActive { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public int Visibility { get; set; }

        public bool IsTimed { get; set; }

        public Guid? FormBoxId { get; set; }

        public Guid? DestinationSystemId { get; set; }

        public global::eDocument.Model.Subscription Subscription { get; set; }

        public string Status { get; set; }

        public double Version { get; set; }
        public double HighestVersion { get; set; }

        public string TemplateVersionId { get; set; }

        public bool IsMaintainedInWebDesigner { get; set; }
        public bool IsLockedBySuperAdmin { get; set; }
        public Guid? CurrentlyEditedByAdminUserId { get; set; }
        public string LastChangedBy { get; set; }
        public string ActivatedBy { get; set; }
        public bool IsFromCatalog { get; set; }
    }

    public class Restore : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                // This overload ends the response, so an unauthorized request never reaches the
                // restore call.
                Response.Redirect("~/Forbidden.aspx");
            }

            // A missing id throws a null-argument exception and a malformed one throws a format
            // exception, both before any restore.
            var templateId = new Guid(Request.QueryString["eDocumentTemplateID"]);

            var service = ServiceLocator.GetService();
            service.RestorevlaRenTemplate(templateId);

            var returnPage = Request.QueryString["return"];
            // Only a relative path is followed, and the false argument lets the page finish
            // without ending the response.
            if (IsLocalUrl(returnPage))
                Response.Redirect(returnPage, false);
            else
            {
                Response.Write("Template restored. No return specified.");
            }
        }

        internal static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
                return false;
            Uri parsed;
            return Uri.TryCreate(url, UriKind.Relative, out parsed);
        }
    }
}
